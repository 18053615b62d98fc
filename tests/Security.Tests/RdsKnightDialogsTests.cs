/*
 * Drives the program's Windows Forms dialogs in-process: each test shows a form and calls its
 * private click handlers by reflection through TestEnvironment.Click. Dialogs and message boxes
 * opened by a handler are answered by steps queued beforehand with TestEnvironment.Script, which
 * run on a timer from inside the modal loop, so Script must be called before the Click that opens
 * them. Results are checked through controls found by name with Find, and through the settings,
 * per-group settings and licence read back from disk. The constructor clears the settings, licence
 * and per-user files before each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RDS_Knight;
using RDS_Knight_Common;
using Xunit;

namespace Security.Tests
{
    public class RdsKnightDialogsTests
    {
        public RdsKnightDialogsTests()
        {
            File.Delete("settings.ini");
            File.Delete("license.lic");
            if (Directory.Exists("users")) Directory.Delete("users", true);
        }

        [Fact]
        public void SettingsAndLicenseShowsTheLanguageAndLicenseAndRefusesALicenseFile()
        {
            // A licence file in the temp folder with a made-up signature, which the dialog must
            // refuse.
            string file = Path.Combine(Path.GetTempPath(), "rds-dialog.lic");
            File.WriteAllText(file, "[License]\nProductID=P-1\nLicenseID=ABCDEF\nType=permanent\nUsers=5\n[Signature]\nSignature=c2lnbmF0dXJl\n");
            using (var form = new SettingsAndLicenseForm())
            {
                form.Show();
                // With no settings and no licence file, the form shows English and the
                // invalid-licence warning.
                Assert.Equal("English", Find<ComboBox>(form, "comboBoxLang").SelectedItem.ToString());
                Assert.Equal("Warning: the license file is not valid", Find<Label>(form, "labelLicenseStatus").Text);

                var texts = new List<string>();
                // Three steps in order: the first message box is confirmed, the file dialog is
                // given the path, and the text of the next box is recorded before it is confirmed.
                TestEnvironment.Script(TestEnvironment.Box("OK"), TestEnvironment.ChooseFile(file), TestEnvironment.Box("OK", texts));
                TestEnvironment.Click(form, "buttonActivateLicense_Click");
                Assert.Equal("This license file is not valid. Please contact us.", texts.Single());
                // The refused file is not copied into the working directory.
                Assert.False(File.Exists("license.lic"));
            }

            // When the same file is copied in directly, it loads with status InvalidFile and is
            // not valid, but its LicenseID is still read as the serial number.
            File.Copy(file, "license.lic");
            License license = License.Load();
            Assert.Equal((LicenseStatus.InvalidFile, false, "ABCDEF"), (license.Status, license.IsValid, license.SerialNumber));
        }

        [Fact]
        public void TheWhitelistPinCodeAndUpdateDialogsKeepOrShowWhatTheyShould()
        {
            using (var form = new SettingsAndLicenseForm())
            {
                form.Show();
                // The whitelist dialog adds one entry and saves it. The check afterwards uses
                // different letter case, so it passes only because saved entries are matched
                // ignoring case.
                TestEnvironment.Script(("UsersWhitelistForm", dialog =>
                {
                    Find<TextBox>(dialog, "textBoxUser").Text = @"SRV\jdoe";
                    Find<Button>(dialog, "buttonAdd").PerformClick();
                    Find<Button>(dialog, "buttonSave").PerformClick();
                }));
                TestEnvironment.Click(form, "buttonUsersWhitelist_Click");
                Assert.True(GlobalSettings.IsUserWhitelisted(@"srv\JDOE"));

                var texts = new List<string>();
                Action<Form, string> typePinCodes = (dialog, confirmation) =>
                {
                    Find<TextBox>(dialog, "textBoxPinCode").Text = "2468";
                    Find<TextBox>(dialog, "textBoxConfirmation").Text = confirmation;
                    Find<Button>(dialog, "buttonSave").PerformClick();
                };
                // The first PIN attempt gets a confirmation that does not match, and the mismatch
                // box is recorded and confirmed. The PIN dialog, once it is enabled again, then
                // gets a matching pair, and the stored PIN shows that only the matching pair was
                // saved.
                TestEnvironment.Script(("PinCodeConfigForm", dialog => typePinCodes(dialog, "2469")), TestEnvironment.Box("OK", texts), ("PinCodeConfigForm", dialog => typePinCodes(dialog, "2468")));
                TestEnvironment.Click(form, "buttonPinCode_Click");
                Assert.Equal("The two PIN codes do not match.", texts.Single());
                Assert.Equal("2468", GlobalSettings.Load().Values["Global"]["PinCode"]);

                var settings = GlobalSettings.Load();
                settings.Values["Global"]["UpdateUrl"] = "http://127.0.0.1:" + TestEnvironment.StartStandInServer() + "/rdsknight/latestversion";
                settings.Save();
                string result = null;
                // The result label is read while the update dialog is showing, and the dialog is
                // then closed so that the click handler can return.
                TestEnvironment.Script(("CheckUpdateForm", dialog => { result = Find<Label>(dialog, "labelResult").Text; dialog.Close(); }));
                TestEnvironment.Click(form, "buttonCheckForUpdate_Click");
                Assert.Equal("You are using the latest version (1.0).", result);
            }
        }

        [Fact]
        public void ASecurityLevelIsConfiguredCustomizedAndReadBackPerUserOrGroup()
        {
            using (var form = new SecurityModesForm())
            {
                form.Show();
                var tree = Find<TreeView>(form, "treeViewUsersAndGroups");
                // The users and groups list fills in the background. The loop waits, for at most
                // ten seconds, until both top nodes exist and the second one has children.
                TestEnvironment.WaitFor(() => tree.Nodes.Count == 2 && tree.Nodes[1].Nodes.Count > 0);
                Assert.Contains("root", tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode users = tree.Nodes[1].Nodes.Cast<TreeNode>().Single(n => n.Text == "users");
                TreeNode audio = tree.Nodes[1].Nodes.Cast<TreeNode>().Single(n => n.Text == "audio");
                var configured = Find<RadioButton>(form, "radioButtonConfigured");
                var level = Find<TrackBar>(form, "trackBarSecurityMode");

                // A group with nothing stored shows Not configured. Checking Configured and moving
                // the track bar to 3 chooses the kiosk level, as the stored Name below confirms.
                tree.SelectedNode = users;
                Assert.True(Find<RadioButton>(form, "radioButtonNotConfigured").Checked);
                configured.Checked = true;
                level.Value = 3;
                TestEnvironment.Script(("CustomSecurityLevelForm", dialog =>
                {
                    // The customize dialog clears the NoDesktop rule and the first hide checkbox,
                    // which is drive A; closing the dialog is enough to keep both changes.
                    Find<TreeView>(dialog, "treeViewDesktopSecurity").Nodes["NoDesktop"].Checked = false;
                    Find<FlowLayoutPanel>(dialog, "flowLayoutPanelDisksHide").Controls.Cast<CheckBox>().First().Checked = false;
                    dialog.Close();
                }));
                TestEnvironment.Click(form, "buttonCustomize_Click");

                // Selecting another group and then returning shows that the controls are reloaded
                // per group rather than left as they were.
                tree.SelectedNode = audio;
                Assert.False(configured.Checked);
                tree.SelectedNode = users;
                Assert.True(configured.Checked);
                Assert.Equal(3, level.Value);
                var stored = UserSettings.LoadFor(UserOrGroup.GetAllLocalGroups().Single(g => g.ShortName == "users")).Values["SecurityMode"];
                // Kiosk hides all 26 drives, so with A cleared the mask is (1 << 26) - 1 - 1 = (1
                // << 26) - 2. NoRun keeps its kiosk value.
                Assert.Equal(("yes", "kiosk", "no", "yes", ((1 << 26) - 2).ToString()), (stored["Enabled"], stored["Name"], stored["NoDesktop"], stored["NoRun"], stored["DisksHide"]));

                // A list that cannot be read is told, and no other list stays in its place.
                var texts = new List<string>();
                TestEnvironment.Script(TestEnvironment.Box("OK", texts));
                var list = Descendants(form).OfType<UsersAndGroupsListControl>().Single();
                // The completion handler is called directly with an error, as if the background
                // read had failed: its message must be shown, and no users or groups may remain
                // under the top nodes.
                list.GetType().GetMethod("backgroundWorker_RunWorkerCompleted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { list, new System.ComponentModel.RunWorkerCompletedEventArgs(null, new Exception("The domain cannot be reached."), false) });
                Assert.Equal("The domain cannot be reached.", texts.Single());
                Assert.Empty(tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()));
            }
        }

        [Fact]
        public void HomelandKeepsTheAllowedCountriesAndUnblocksAnAddress()
        {
            var settings = GlobalSettings.Load();
            // Two blocked addresses, each stored as a country code and a time, are saved before
            // the form loads so that it lists them.
            settings.Values["HomelandBlockedAddresses"]["203.0.113.7"] = "CN;2026-12-01T08:30:00";
            settings.Values["HomelandBlockedAddresses"]["198.51.100.23"] = "BR;2026-12-02T22:05:10";
            settings.Save();
            using (var form = new HomelandAccessProtectionForm())
            {
                form.Show();
                var countries = Find<ListView>(form, "listViewAllowedCountries");
                var texts = new List<string>();
                // Choosing the country restriction makes Apply require at least one allowed
                // country.
                Find<RadioButton>(form, "radioButtonCountryRestriction").Checked = true;

                // Add with the country box as the form opens it adds Sri Lanka.
                TestEnvironment.Click(form, "buttonAddCountry_Click");
                Assert.Equal(new[] { "Sri Lanka" }, countries.Items.Cast<ListViewItem>().Select(i => i.Text));
                // A click in the Remove column goes through the list view's own mouse handling.
                var cell = countries.Items[0].SubItems[1].Bounds;
                // OnMouseClick is protected on Control, so it is reached by reflection; the click
                // lands in the middle of the first row's second cell.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(countries, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
                Assert.Empty(countries.Items);

                TestEnvironment.Script(TestEnvironment.Box("OK", texts));
                TestEnvironment.Click(form, "buttonApply_Click");
                // Apply with an empty list only shows the warning.
                Assert.StartsWith("Please specify at least one country", texts.Single());

                // France is picked by its display name and is saved as the code FR.
                var countryChoice = Descendants(form).OfType<ImageComboBox>().Single();
                countryChoice.SelectedItem = countryChoice.Items.Cast<ImageComboBoxItem>().Single(i => i.ToString() == "France");
                TestEnvironment.Click(form, "buttonAddCountry_Click");
                Find<TextBox>(form, "textBoxWatchedProcesses").Text = "mstsc.exe";
                // The confirmation box is answered Yes, after which the enabled flag, the country
                // and the watched processes are all saved.
                TestEnvironment.Script(TestEnvironment.Box("Yes"));
                TestEnvironment.Click(form, "buttonApply_Click");
                settings = GlobalSettings.Load();
                Assert.Equal(("yes", "FR", "mstsc.exe"), (settings.Values["HomelandAccessProtection"]["Enabled"], settings.Values["HomelandAccessProtection"]["AuthorizedCountries"], settings.Values["HomelandAccessProtection"]["WatchedProcesses"]));

                var blocked = Find<ListView>(form, "listViewBlockedAddresses");
                // The first row holds the address that was saved first; after it is unblocked,
                // both the list and the stored addresses keep only the other one.
                blocked.Items[0].Selected = true;
                TestEnvironment.Click(form, "buttonUnblockAddress_Click");
                Assert.Equal(new[] { "198.51.100.23" }, blocked.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new[] { "198.51.100.23" }, HomelandBlockedAddress.LoadAll().Select(b => b.Address));
            }
        }

        [Fact]
        public void EachStartCommandOpensItsDialog()
        {
            // Each pair holds the command-line arguments and the form that start opens: no
            // arguments for the settings form, and /securitymodes or /homeland for the other two.
            foreach (var start in new[] { (new string[0], "SettingsAndLicenseForm"), (new[] { "/securitymodes" }, "SecurityModesForm"), (new[] { "/homeland" }, "HomelandAccessProtectionForm") })
            {
                // The program's own start, which runs the dialog until it is closed.
                Assert.Equal(start.Item2, TestEnvironment.DialogOpenedBy(() => typeof(SettingsAndLicenseForm).Assembly.EntryPoint.Invoke(null, new object[] { start.Item1 }), f => true));
            }
        }

        /// <summary>
        /// Returns the first descendant with this type and name in depth-first order; if there is
        /// none, First throws.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return Descendants(parent).OfType<T>().First(c => c.Name == name);
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            // The recursion yields each child before its own children, covering the whole control
            // tree.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
