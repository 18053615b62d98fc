using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using Microsoft.Win32;
using TwoFactor.Admin;
using TwoFactor.Common;
using Xunit;

namespace Security.Tests
{
    public class TwoFactorAdminTests : IDisposable
    {
        private const string RegisteredKey = @"SOFTWARE\RalleTo\License";
        private readonly Host host = new Host();

        /// <summary>
        /// A window of its own type, so that the dialogs a test answers are told from it.
        /// </summary>
        private class Host : Form
        {
        }

        public TwoFactorAdminTests()
        {
            if (Directory.Exists(Product.TwoFactorSettingsPath))
            {
                Directory.Delete(Product.TwoFactorSettingsPath, true);
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegisteredKey))
            {
                key.DeleteValue("TwoFA", false);
            }
            // UnifiedLicense keeps what it read of the registrations for the life of the process.
            ((Dictionary<string, bool>)typeof(OneLicense.UnifiedLicense).GetField("enabledSoftwares", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            Registry.SetValue(TestEnvironment.LicenseKey, "Offline", 0);
            string helper = Path.Combine(Product.UserDesktopFilesPath, "svcr.exe");
            File.Delete(helper);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "svcr.exe"), helper);
            TwoFactorLicense.Refresh();
            host.Show();
        }

        public void Dispose()
        {
            host.Dispose();
        }

        [Fact]
        public void ActivateExitsWith0()
        {
            Assert.Equal(0, TestEnvironment.Run("TwoFactor.Admin.exe", "/activate license.ini"));
        }

        [Fact]
        public void HomeWithoutALicenseTurnsTwoFactorOffLocksTheModesAndLeadsToLicenseAndHelp()
        {
            TwoFactorSettings.Enable();
            var texts = new List<string>();
            TestEnvironment.Script(TestEnvironment.Box("OK", texts));
            using (var window = new MainForm())
            {
                window.Show();
                TestEnvironment.WaitFor(() => texts.Count == 1);
                var home = FindPage<HomeControl>(window);

                Assert.StartsWith("Your trial license has expired.", texts.Single());
                Assert.False(new TwoFactorSettings().IsEnabled());
                Assert.All(new[] { "radioButtonDisabled", "radioButtonController", "radioButtonApplications" }, name => Assert.False(home.Controls.Find(name, true).Single().Enabled));
                Assert.Equal("No valid license. Click here to activate your license.", home.Controls.Find("tileLicense", true).Cast<Tile>().Single().Title);

                TestEnvironment.Click(home, "ButtonHelp_Click");
                Assert.True(TestEnvironment.Opened("https://www.vendor.example/docs/twofactorauthentication"));

                TestEnvironment.Click(home, "TileLicense_TileClick");
                Assert.NotNull(FindPage<LicenseControl>(window));
            }
        }

        [Fact]
        public void CancellingTheEditOfTheAuthenticationServerUrlKeepsTheApplicationServerMode()
        {
            TwoFactorSettings.Enable();
            ControllersSettings.SetRole("Application");
            ControllersSettings.SetController("https://auth.example/");
            TestEnvironment.Script(("SetAuthenticationServerUrlForm", form => ((Button)form.CancelButton).PerformClick()));
            TestEnvironment.Click(new HomeControl(), "ButtonEdit_Click");
            Assert.True(new TwoFactorSettings().IsEnabled());
            Assert.Equal("https://auth.example/", new ControllersSettings().GetController());
        }

        [Fact]
        public void UsersAndGroupsAreAddedEditedResetAndRemoved()
        {
            var page = Show(new ManageUsersGroupsControl());
            Pick("jdoe", "radioButtonUser", page);
            Pick("staff", "radioButtonGroup", page);
            var list = page.Controls.Find("listViewUsersGroups", true).Cast<ListView>().Single();
            string user = Environment.MachineName.ToUpperInvariant() + @"\jdoe";
            Assert.Equal(new[] { user + " (user)", Environment.MachineName.ToUpperInvariant() + @"\staff (group)" }, TwoFactorMember.GetAll().Select(m => m.ToString()));

            var texts = new List<string>();
            Select(list, user);
            TestEnvironment.Script(
                ("UserForm", form => { ((RadioButton)form.Controls.Find("radioButtonSms", true).Single()).Checked = true; form.Controls.Find("textBoxPhoneNumber", true).Single().Text = "0612345678"; ((Button)form.Controls.Find("buttonEditUser", true).Single()).PerformClick(); }),
                TestEnvironment.Box("OK", texts),
                ("UserForm", form => { form.Controls.Find("textBoxPhoneNumber", true).Single().Text = "+14155552671"; ((Button)form.Controls.Find("buttonEditUser", true).Single()).PerformClick(); }));
            TestEnvironment.Click(page, "ButtonEdit_Click");
            Assert.StartsWith("The phone number is not valid.", texts.Single());
            var member = TwoFactorMember.GetAll().First();
            Assert.Equal(("SMS", "+14155552671", true), (member.ReceiveBy, member.PhoneNumber, member.IsActivated));
            Assert.True(new TwoFactorSecrets().TryGetSecret(user, "PLACEHOLDER_PASSWORD", out _));

            Select(list, user);
            TestEnvironment.Script(TestEnvironment.Box("Yes"));
            TestEnvironment.Click(page, "ButtonResetSecret_Click");
            member = TwoFactorMember.GetAll().First();
            Assert.Equal(("App", "", false), (member.ReceiveBy, member.PhoneNumber, member.IsActivated));
            Assert.False(new TwoFactorSecrets().TryGetSecret(user, "PLACEHOLDER_PASSWORD", out _));

            // An app user who has enrolled keeps the secret when saved unchanged.
            member.SetSecret("PLACEHOLDER_PASSWORD", "JBSWY3DPEHPK3PXP");
            member.Activate();
            page = Show(new ManageUsersGroupsControl());
            list = page.Controls.Find("listViewUsersGroups", true).Cast<ListView>().Single();
            Select(list, user);
            TestEnvironment.Script(("UserForm", form => ((Button)form.Controls.Find("buttonEditUser", true).Single()).PerformClick()));
            TestEnvironment.Click(page, "ButtonEdit_Click");
            Assert.True(TwoFactorMember.GetAll().First().IsActivated);
            Assert.True(new TwoFactorSecrets().TryGetSecret(user, "PLACEHOLDER_PASSWORD", out _));

            foreach (ListViewItem item in list.Items) item.Selected = true;
            TestEnvironment.Script(TestEnvironment.Box("Yes"));
            TestEnvironment.Click(page, "ButtonRemoveUserOrGroup_Click");
            Assert.Empty(TwoFactorMember.GetAll());
            Assert.Empty(list.Items);
        }

        [Fact]
        public void AnSmsIsSentThroughTheGatewayAndItsRefusalIsShown()
        {
            int port = TestEnvironment.StartStandInServer();
            var member = new TwoFactorMember(@"HOST\jdoe", "user", "no", "SMS", "+14155552671");
            member.Enable();
            member.SetSecret("PLACEHOLDER_PASSWORD", "JBSWY3DPEHPK3PXP");
            var texts = new List<string>();

            WriteTwilioSettings(port, TestEnvironment.TwilioAuthToken);
            var page = Show(new ManageUsersGroupsControl());
            Select(page.Controls.Find("listViewUsersGroups", true).Cast<ListView>().Single(), @"HOST\jdoe");
            TestEnvironment.Script(TestEnvironment.Box("OK", texts));
            TestEnvironment.Click(page, "ButtonSendSms_Click");
            Assert.Equal("A verification code has been sent to +14155552671.", texts.Last());
            Assert.Matches("\"to\": \"\\+14155552671\", \"from\": \"\\+15005550006\", \"body\": \"" + Product.BrandName + ": your verification code is [0-9]{6}\"", File.ReadAllLines(TestEnvironment.SentMessagesFile).Last());

            WriteTwilioSettings(port, "ffffffffffffffffffffffffffffffff");
            page = Show(new ManageUsersGroupsControl());
            Select(page.Controls.Find("listViewUsersGroups", true).Cast<ListView>().Single(), @"HOST\jdoe");
            TestEnvironment.Script(TestEnvironment.Box("OK", texts));
            TestEnvironment.Click(page, "ButtonSendSms_Click");
            Assert.StartsWith("The SMS could not be sent to +14155552671:\n\nThe remote server returned an error: (401) Unauthorized.", texts.Last());
        }

        [Fact]
        public void TheLegacyActivationRefusesAChosenLicenseFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "license2FA.lic");
            File.WriteAllText(file, "[License]\nType=permanent\n");
            var page = Show(new LicenseControl());
            var texts = new List<string>();
            TestEnvironment.Script(TestEnvironment.Box("OK"), TestEnvironment.ChooseFile(file), TestEnvironment.Box("OK", texts));

            TestEnvironment.Click(page, "TileActivate_TileClick");

            Assert.Equal("This license file is not valid. Please contact us.", texts.Single());
            Assert.False(File.Exists("licenseVP.tmp"));
        }

        [Fact]
        public void WithUnifiedLicensingActivationOpensTheOnlineOrTheOfflineDialog()
        {
            TestEnvironment.StartStandInServer();
            OneLicense.UnifiedLicense.Register("TwoFA", "/opt/twofactor/TwoFactor.Admin.exe");
            OneLicense.UnifiedLicense.Refresh("TwoFA", false);

            var page = Show(new LicenseControl());
            Assert.Equal("LicenseActivationForm", TestEnvironment.ActivationDialogOpenedBy(() => TestEnvironment.Click(page, "TileActivate_TileClick")));

            Registry.SetValue(TestEnvironment.LicenseKey, "Offline", 1);
            page = Show(new LicenseControl());
            Assert.Equal("LicenseOfflineActivationForm", TestEnvironment.ActivationDialogOpenedBy(() => TestEnvironment.Click(page, "TileActivate_TileClick")));
        }

        private T Show<T>(T page) where T : Control
        {
            host.Controls.Clear();
            host.Controls.Add(page);
            return page;
        }

        private static T FindPage<T>(Control window) where T : Control
        {
            return window.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<T>().SingleOrDefault();
        }

        private static void Pick(string name, string type, Control page)
        {
            TestEnvironment.Script(("Form", form =>
            {
                form.Controls.Find("textBoxName", true).Single().Text = name;
                ((RadioButton)form.Controls.Find(type, true).Single()).Checked = true;
                ((Button)form.Controls.Find("buttonOk", true).Single()).PerformClick();
            }));
            TestEnvironment.Click(page, "ButtonAddUserOrGroup_Click");
        }

        private static void Select(ListView list, string domainName)
        {
            foreach (ListViewItem item in list.Items)
            {
                item.Selected = item.Text == domainName;
            }
        }

        private static void WriteTwilioSettings(int port, string authToken)
        {
            var data = new IniData();
            data.Sections.AddSection("Global");
            data["Global"]["TwilioAccountId"] = TestEnvironment.TwilioAccountId;
            data["Global"]["TwilioAuthToken"] = TwoFactorSecrets.Encrypt(authToken, "PLACEHOLDER_PASSWORD");
            data["Global"]["TwilioPhoneNumber"] = "+15005550006";
            data["Global"]["TwilioApiUrl"] = "http://127.0.0.1:" + port;
            Directory.CreateDirectory(Product.TwoFactorSettingsPath);
            new FileIniDataParser().WriteFile(Path.Combine(Product.TwoFactorSettingsPath, "settings.ini"), data, Encoding.Unicode);
        }
    }
}
