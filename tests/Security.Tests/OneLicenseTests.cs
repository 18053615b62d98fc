/*
 * Tests the licensing library: volume-licensing arguments checked per product model, the post data
 * of a remote activation, proxy settings stored in the registry, licence reset, loading licence
 * files to a status, product sections, a saved machine inventory and legacy licence files. Several
 * tests write files in the working directory or the temp folder and values into the registry, and
 * delete the files afterwards.
 */
using System;
using System.IO;
using System.Linq;
using IniParser.Parser;
using Microsoft.Win32;
using OneLicense;
using Xunit;

namespace Security.Tests
{
    public class OneLicenseTests
    {
        /// <summary>
        /// Structurally complete, with Main, a VPrinter product and a Signature section, yet its
        /// signature does not verify: the file-loading theory expects FailureInvalidSignature for
        /// it.
        /// </summary>
        private const string CompleteLicense =
            "[Main]\nLicenseID=L-1\nComputerID=C-1\nHardwareID=H-1\nNotice=\n" +
            "[ProductVPrinter]\nUsers=5\nTrial=30\nExpires=2099-01-31\n" +
            "[Signature]\nSignature=c2lnbmF0dXJl\n";

        /// <summary>
        /// Rows give the command, the exact ArgumentException message or null for success, and the
        /// model, VPrinter unless set; e.g. VPrinter takes unlimited users but not 51, RSupport
        /// refuses 4, and TwoFA refuses activation outright.
        /// </summary>
        [Theory]
        [InlineData(VLActivation + " /users unlimited", null)]
        [InlineData(VLActivation + " /users 51", "Invalid number of users ('51')")]
        [InlineData("/vl /activate /users 5 /key", "Missing command argument: /key")]
        [InlineData("/vl /activate /key K1 /users 25 /edition Desktop", null, "Remote")]
        [InlineData("/vl /activate /key K1 /edition Startup", "Invalid Edition ('Startup')", "Security")]
        [InlineData("/vl /activate /key K1 /users 4", "Invalid number of users ('4')", "RSupport")]
        [InlineData("/vl /activate /key K1 /users 5", "Volume Licensing activation is not supported by this software (TwoFA)", "TwoFA")]
        [InlineData("/vl /update /key K1 /users 5 /edition Business", "Unexpected command argument: /edition in conflict with argument /users", "Monitoring")]
        [InlineData("/vl /update /key K1 /edition Business", null, "Monitoring")]
        [InlineData("/vl /update /key K1 /edition Business", "Command argument /edition is not supported by this software")]
        [InlineData("/vl /renewsupport /key K1 /supportyears 3", "Command argument /supportyears is not supported by this software")]
        [InlineData("/vl /renewsupport /key K1 /supportyears 4", "Command argument /supportyears value is out of range ('4')", "TwoFA")]
        public void VolumeLicensingParametersAreCheckedPerModel(string command, string error, string model = "VPrinter")
        {
            // args[0] is "/vl", so args[1] selects the command type.
            string[] args = command.Split(' ');
            Func<VLParameters> parse;
            switch (args[1])
            {
                case "/activate": parse = () => VLActivationParameters.Parse(model, "1.0", args); break;
                case "/renewsupport": parse = () => new VLRenewSupportParameters(model, "1.0", args); break;
                default:
                    if (error != null && error.Contains("conflict"))
                    {
                        // The conflict is VLCommand's own check, made before any request.
                        Assert.False(VLCommand.Execute(model, "1.0", args, out string message));
                        // EndsWith allows text to come before the conflict message.
                        Assert.EndsWith(error, message);
                        return;
                    }
                    // Any other command is parsed as an edition update.
                    parse = () => new VLUpdateEditionParameters(model, "1.0", args);
                    break;
            }
            if (error == null)
            {
                VLParameters parameters = parse();
                // On success the key must have been read from "/key K1".
                Assert.Equal("K1", parameters.VolumeLicenseKey);
                return;
            }
            // Refusals must be ArgumentException with exactly the expected message.
            Assert.Equal(error, Assert.Throws<ArgumentException>(() => parse()).Message);
        }

        /// <summary>
        /// A const, so the InlineData attributes above can use it as a constant argument.
        /// </summary>
        private const string VLActivation = "/vl /activate /key K1";

        [Fact]
        public void ActivationParametersCarryTheModelAndItsValues()
        {
            // Parse returns the Remote subtype for the "Remote" model.
            var remote = (RemoteVLActivationParameters)VLActivationParameters.Parse("Remote", "1.0", "/vl /activate /key K1 /users unlimited /edition desktop".Split(' '));
            var data = remote.GetPostData();
            // The values are translated: "unlimited" users are sent as "50", edition "desktop" as
            // "Printer" and the model "Remote" as "T".
            Assert.Equal(new[] { "K1", "T", "1.0", "50", "Printer" }, new[] { data["key"], data["model"], data["version"], data["users"], data["edition"] });
            // The hardware id comes from the current machine's inventory.
            Assert.Equal(Inventory.Current.HardwareId, data["hardwareid"]);
        }

        [Fact]
        public void ProxySetStoresTheProxyAndRequiresAPortForAHost()
        {
            const string proxyKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\proxy";
            // A full set stores all four values under the proxy key.
            Assert.True(ProxyCommand.Execute("/proxy /set /host proxy.lan /port 3128 /username me /password secret".Split(' ')));
            Assert.Equal(new[] { "proxy.lan", "3128", "me", "secret" }, new[] { "host", "port", "username", "password" }.Select(n => (string)Registry.GetValue(proxyKey, n, null)));

            // A host without a port is refused.
            Assert.False(ProxyCommand.Execute("/proxy /set /host other.lan".Split(' ')));
            // A username without a password is refused too.
            Assert.False(ProxyCommand.Execute("/proxy /set /host other.lan /port 3128 /username me".Split(' ')));
            // Refused calls leave the stored values as they were.
            Assert.Equal("proxy.lan", Registry.GetValue(proxyKey, "host", null));

            // Host "none" needs no port and empties the other three values.
            Assert.True(ProxyCommand.Execute("/proxy /set /host none".Split(' ')));
            Assert.Equal(new[] { "none", "", "", "" }, new[] { "host", "port", "username", "password" }.Select(n => (string)Registry.GetValue(proxyKey, n, null)));
        }

        [Fact]
        public void LicenseResetDropsTheActivationValueAndTheLicenseFile()
        {
            const string registeredKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\RalleTo\License";
            // Registration stores the executable path under the model name.
            Assert.True(UnifiedLicense.Register("VPrinter", "/opt/vprinter/VirtualPrinter.Admin.exe"));
            Registry.SetValue(registeredKey, "Activation.VPrinter", "L-1");
            File.WriteAllText("license.ini", CompleteLicense);

            Assert.True(LicenseCommand.Execute("VPrinter", new[] { "/license", "/reset" }));

            // Reset deletes license.ini and the activation value but keeps the registration path.
            Assert.False(File.Exists("license.ini"));
            Assert.Null(Registry.GetValue(registeredKey, "Activation.VPrinter", null));
            Assert.Equal("/opt/vprinter/VirtualPrinter.Admin.exe", Registry.GetValue(registeredKey, "VPrinter", null));
            // With no licence file left, the current licence reads as FailureReadingFile.
            Assert.Equal(LicenseStatus.FailureReadingFile, UnifiedLicense.Current.Status);
            // A second reset fails, having nothing left to remove.
            Assert.False(LicenseCommand.Execute("VPrinter", new[] { "/license", "/reset" }));
        }

        /// <summary>
        /// Rows: null content means no file, so reading fails; a .lic file is refused by type even
        /// with complete content; files lacking sections or ComputerID, or with a non-numeric
        /// Users, are invalid; complete content fails only on its signature.
        /// </summary>
        [Theory]
        [InlineData(null, ".ini", "FailureReadingFile")]
        [InlineData(CompleteLicense, ".lic", "FailureWrongFileType")]
        [InlineData("[Signature]\nSignature=c2lnbmF0dXJl\n", ".ini", "FailureInvalidFile")]
        [InlineData("[Main]\nLicenseID=L-1\nHardwareID=H-1\nNotice=\n", ".ini", "FailureInvalidFile")]
        [InlineData("[Main]\nLicenseID=L-1\nHardwareID=H-1\nNotice=\n[ProductVPrinter]\nUsers=many\n[Signature]\nSignature=c2lnbmF0dXJl\n", ".ini", "FailureInvalidFile")]
        [InlineData(CompleteLicense, ".ini", "FailureInvalidSignature")]
        public void ALicenseFileLoadsToTheStatusOfItsFirstFailureAndActivatesToTheSameResult(string content, string extension, string status)
        {
            string file = Path.Combine(Path.GetTempPath(), "unified-license-test" + extension);
            // Deleting first clears any file left by an earlier row.
            File.Delete(file);
            if (content != null) File.WriteAllText(file, content);

            var license = new UnifiedLicense(file);

            Assert.Equal(status, license.Status.ToString());
            // No failing file may yield a currently valid licence.
            Assert.False(license.GetLicenseIsCurrentlyValid("VPrinter"));
            if (content != null)
            {
                Assert.Equal(status, UnifiedLicense.Activate("VPrinter", file).ToString());
                // A failed activation must not leave license.ini in the working directory.
                Assert.False(File.Exists("license.ini"));
            }
            File.Delete(file);
        }

        [Fact]
        public void ALicenseProductSectionReadsItsSoftwareTrialAndExpiry()
        {
            var data = new IniDataParser().Parse("[ProductTwoFA]\nUsers=10\nTrial=14\nExpires=2000-01-31\n[ProductVPrinter]\nUsers=3\n[ProductRemote]\nUsers=3\nExpires=31/01/2099\n");

            var trial = new LicenseProduct(data.Sections.GetSectionData("ProductTwoFA"));
            // Trial=14 makes a Trial licence, and Expires is read as the end of that day,
            // 23:59:59; ticks below one second are trimmed before comparing.
            Assert.Equal(("TwoFA", 10, LicenseType.Trial, 14, new DateTime(2000, 1, 31, 23, 59, 59)), (trial.Name, trial.Users, trial.Type, trial.Trial, trial.Expires.AddTicks(-(trial.Expires.Ticks % TimeSpan.TicksPerSecond))));
            // That expiry lies in the past, so the licence counts as expired.
            Assert.True(trial.GetIsLicenseExpired());

            var permanent = new LicenseProduct(data.Sections.GetSectionData("ProductVPrinter"));
            // With no Trial and no Expires the licence is Permanent and never expired.
            Assert.Equal(LicenseType.Permanent, permanent.Type);
            Assert.False(permanent.GetIsLicenseExpired());

            // A day-first date such as 31/01/2099 throws FormatException.
            Assert.Throws<FormatException>(() => new LicenseProduct(data.Sections.GetSectionData("ProductRemote")));
        }

        [Fact]
        public void ASavedInventoryReloadsWithTheSameHashAndStillMatchesThisMachine()
        {
            string file = Path.Combine(Path.GetTempPath(), "inventory-test.ini");
            Inventory.Current.Save(file);

            var saved = new Inventory(file);
            Assert.Equal(Inventory.Current.Hash, saved.Hash);
            Assert.Equal(Inventory.Current.ToString(), saved.ToString());
            // CompareTo on the saved inventory checks it against the machine passed in.
            Assert.True(saved.CompareTo(Inventory.Current));

            // The machine gaining an address is no change; losing a saved one, or another value, is.
            var machine = new Inventory(file);
            machine.IpAddresses.Add("10.9.8.7");
            // An extra address on the machine still matches.
            Assert.True(saved.CompareTo(machine));
            saved.MacAddresses.Add("0A0B0C0D0E0F");
            // A saved MAC the machine lacks breaks the match.
            Assert.False(saved.CompareTo(machine));
            machine.MacAddresses.Add("0A0B0C0D0E0F");
            machine.ComputerName = "another";
            // With the MAC restored, a different computer name still breaks it.
            Assert.False(saved.CompareTo(machine));
            File.Delete(file);
        }

        [Fact]
        public void ALegacyRemoteLicenseReadsItsEditionSupportAnd2FALicense()
        {
            File.WriteAllText("license.lic", "[License]\nProductID=P-1\nLicenseID=L-1\nType=permanent\nUsers=10\n[Editions]\nCorporate=0\nMobile=0\nSecureWeb=1\nWebAccess=0\nPrinter=1\n[Support]\nEnd=2023/12/31\n");
            File.WriteAllText("support.lic", "[Support]\nEnd=2024/05/01\nProductID=P-1\nEdition=MobileWeb\nUsers=10\n");
            File.WriteAllText("license2FA.lic", "[License]\nProductID=P-2\nLicenseID=L-2\nType=permanent\nUsers=5\n");
            try
            {
                var values = new LegacyLicense("Remote", "Remote Access", "15.0").GetValues();
                // Edition and SupportEnd come from support.lic over license.lic's own support end;
                // version and product name come from the constructor, and the 2FA ids from
                // license2FA.lic.
                Assert.Equal("L-1|P-1|10|15.0|Remote Access|MobileWeb|2024/05/01|L-2|P-2",
                    string.Join("|", new[] { "LicenseID", "ProductID", "Users", "Version", "ProductName", "Edition", "SupportEnd", "2FALicenseID", "2FAProductID" }.Select(k => values[k])));
            }
            finally
            {
                File.Delete("license.lic");
                File.Delete("support.lic");
                File.Delete("license2FA.lic");
            }
            // With the files deleted, construction throws FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => new LegacyLicense("Security", "RDS-Knight", "5.0"));
        }
    }
}
