using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using OneLicense;
using VirtualPrinter.Admin;
using Xunit;

namespace Security.Tests
{
    public class VirtualPrinterAdminTests : IDisposable
    {
        private const string Program = "VirtualPrinter.Admin.exe";
        private const string UninstallKey = @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\Uninstall\{171E972B-7833-4574-A011-7248551BA44C}";
        private static readonly string Log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VirtualPrinter.Admin.log");
        private static readonly string SetupCalls = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserDesktop", "files", "addons", "setup-calls.log");

        public VirtualPrinterAdminTests()
        {
            File.Delete(Log);
            File.Delete(SetupCalls);
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\Uninstall", false);
            Registry.SetValue(TestEnvironment.LicenseKey, "Offline", 0);
        }

        public void Dispose()
        {
            File.Delete("license.ini");
        }

        [Fact]
        public void CheckExitsWith1WithoutAValidLicense()
        {
            Assert.Equal(1, TestEnvironment.Run(Program, "/check"));
            Assert.Contains("License is invalid", File.ReadAllText(Log));
        }


        [Fact]
        public void ActivateLogsTheResultOfTheChosenFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "vp-activate.ini");
            File.WriteAllText(file, "[Main]\nLicenseID=L\nHardwareID=H\nNotice=\n[ProductVPrinter]\nUsers=5\n[Signature]\nSignature=c2ln\n");
            Assert.Equal(0, TestEnvironment.Run(Program, "/activate " + file));
            Assert.Contains("Activation result: FailureInvalidSignature", File.ReadAllText(Log));
            Assert.False(File.Exists("license.ini"));
        }

        [Fact]
        public void ProxySetLeadsTheLicenseRefreshToTheServerThatKeepsItsRefusalAndResetDropsTheLicense()
        {
            int port = TestEnvironment.StartStandInServer();
            Assert.Equal(0, TestEnvironment.Run(Program, "/proxy /set /host 127.0.0.1 /port 9"));
            string errorFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "activation-error-vp.txt");
            File.Delete(errorFile);
            Assert.Equal(0, TestEnvironment.Run(Program, "/license /refresh"));
            Assert.False(File.Exists(errorFile));

            Assert.Equal(0, TestEnvironment.Run(Program, "/proxy /set /host 127.0.0.1 /port " + port));
            Assert.Equal(0, TestEnvironment.Run(Program, "/license /refresh"));
            Assert.StartsWith("ERROR=LI-STANDIN-REFUSED", File.ReadAllText(errorFile, Encoding.UTF8).TrimStart('\uFEFF'));

            File.WriteAllText("license.ini", "[Main]\n");
            Assert.Equal(0, TestEnvironment.Run(Program, "/license /reset"));
            Assert.False(File.Exists("license.ini"));
        }

        [Fact]
        public void VolumeLicensingReportsTheServersRefusal()
        {
            TestEnvironment.StartStandInServer();
            // The refusal is shown in a message box that waits for the user; the log tells it too.
            TestEnvironment.Run(Program, "/vl /activate /key K1 /users 5", 5);
            Assert.Contains("Licensing portal returned an error: ERROR=LI-STANDIN-REFUSED", File.ReadAllText(Log));
        }

        [Fact]
        public void InstallAndUpdateDoNothingWithoutAValidLicenseAndUninstallRunsTheSetup()
        {
            PlaceSetupStandIn();
            Assert.Equal(0, TestEnvironment.Run(Program, "/install"));
            Assert.Equal(0, TestEnvironment.Run(Program, "/uninstall"));
            Assert.False(File.Exists(SetupCalls));

            Registry.SetValue(UninstallKey, "DisplayName", "Virtual Printer Server");
            Registry.SetValue(UninstallKey, "DisplayVersion", "2.1.0");
            TestEnvironment.Flush(UninstallKey.Substring(@"HKEY_LOCAL_MACHINE\".Length));
            Assert.Equal(0, TestEnvironment.Run(Program, "/update"));
            Assert.Equal(0, TestEnvironment.Run(Program, "/uninstall"));
            Assert.Equal(new[] { "/uninstall /SUPPRESSMSGBOXES /VERYSILENT /SILENT /NORESTART /no_ui" }, File.ReadAllLines(SetupCalls));
        }

        [Fact]
        public void HomeShowsTheLicenseAndThePrinterState()
        {
            Registry.SetValue(UninstallKey, "DisplayName", "Virtual Printer Server");
            Registry.SetValue(UninstallKey, "DisplayVersion", "2.1.0");
            UnifiedLicense.Refresh("VPrinter", false);

            var texts = Texts(new HomeControl());

            Assert.Contains(texts, t => t.StartsWith("No license could be read."));
            Assert.Contains("Virtual Printer 2.1.0 is installed.", texts);
            Assert.Contains("Virtual Printer is not the default printer.", texts);
        }

        [Fact]
        public void AdvancedListsRunToolOnLogonAndSavesAChangedValue()
        {
            string settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserDesktop", "files", "vpsettings.ini");
            File.Delete(settingsFile);
            var control = new AdvancedControl();
            using (var form = Host(control))
            {
                var list = control.Controls.OfType<ListView>().Single();
                Assert.Equal(new[] { "Run the tool on logon", "No" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                TestEnvironment.Script(("SettingForm", dialog =>
                {
                    var choices = (ComboBox)dialog.Controls.Find("comboBoxValue", true).Single();
                    choices.SelectedIndex = 0;
                    ((Button)dialog.Controls.Find("buttonSave", true).Single()).PerformClick();
                }));
                list.Items[0].Selected = true;
                TestEnvironment.Click(control, "ListViewSettings_ItemActivate");

                Assert.Equal("Yes", list.Items[0].SubItems[1].Text);
                Assert.Contains("RunToolOnLogon = Yes", File.ReadAllText(settingsFile, Encoding.Unicode));
            }
        }

        [Fact]
        public void LicensePageShowsTheStatusAndActivatesOnlineOrOfflineAndRefusesAnInvalidFile()
        {
            TestEnvironment.StartStandInServer();
            UnifiedLicense.Refresh("VPrinter", false);
            var control = new LicenseControl();
            using (Host(control))
            {
                var texts = Texts(control);
                Assert.Contains("UNREGISTERED", texts);
                Assert.Contains("Computer name: " + Environment.MachineName, texts);
                Assert.Equal(new[] { "Activate your license", "Buy Now", "Refresh" }, control.Controls.Find("flowLayoutPanelTiles", true).Single().Controls.OfType<Tile>().Where(t => t.Visible).Select(t => t.Title));

                Assert.Equal("LicenseActivationForm", TestEnvironment.ActivationDialogOpenedBy(() => TestEnvironment.Click(control, "TileActivate_TileClick")));
                Registry.SetValue(TestEnvironment.LicenseKey, "Offline", 1);
                Assert.Equal("LicenseOfflineActivationForm", TestEnvironment.ActivationDialogOpenedBy(() => TestEnvironment.Click(control, "TileActivate_TileClick")));

                TestEnvironment.Click(control, "TileBuyNow_TileClick");
                Assert.True(TestEnvironment.Opened("https://www.printshop.example/addons.php"));
            }

            // The online form's file is read as a license and refused for its signature alone.
            string file;
            using (var form = new LicenseActivationForm(FormAction.Activation, null))
                file = form.LicenseFilePath;
            File.WriteAllText(file, "[Main]\nLicenseID=L\nHardwareID=H\nNotice=\n[ProductVPrinter]\nUsers=5\n[Signature]\nSignature=c2ln\n");
            Assert.Equal("The license signature is not valid.", LicenseTranslations.GetActivationFailureText(UnifiedLicense.ActivateAll("VPrinter", file)));
        }

        private static Form Host(Control control)
        {
            var form = new Form { Size = new System.Drawing.Size(1006, 639) };
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        private static string[] Texts(Control control)
        {
            return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts)).ToArray();
        }

        private static void PlaceSetupStandIn()
        {
            string addons = Path.GetDirectoryName(SetupCalls);
            Directory.CreateDirectory(addons);
            string target = Path.Combine(addons, "Setup-VirtualPrinter-Server.exe");
            File.Delete(target);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setup-VirtualPrinter-Server.exe"), target);
        }
    }
}
