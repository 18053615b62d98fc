/*
 * Checks the program's shared library against a working directory that starts empty, since each
 * test first deletes the settings file, the licence file and the per-user folder. Settings are
 * changed, written with Save, and then read back either through a new Load or through the static
 * whitelist lookup, so every round trip goes through the file on disk. The language test adds a
 * language file and nulls Lang's private static fields by reflection before and after its checks,
 * so that the next use of Lang reads the files again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using RDS_Knight_Common;
using RDS_Knight_Common.GeoIP;
using Xunit;

namespace Security.Tests
{
    public class RdsKnightCommonTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this cleanup runs before each one; the
        /// Exists check is there because Directory.Delete throws on a missing folder, while
        /// File.Delete does not.
        /// </summary>
        public RdsKnightCommonTests()
        {
            File.Delete("settings.ini");
            File.Delete("license.lic");
            if (Directory.Exists("users")) Directory.Delete("users", true);
        }

        [Fact]
        public void GlobalSettingsAreKeptAndReadBackOverTheirDefaults()
        {
            var settings = GlobalSettings.Load();
            // With no settings file, Load gives the built-in defaults: protection off, no watched
            // processes and no domain list by default.
            Assert.Equal(("no", "", "no"), (settings.Values["HomelandAccessProtection"]["Enabled"], settings.Values["HomelandAccessProtection"]["WatchedProcesses"], settings.Values["Global"]["ShowDomainUsersAndGroupsByDefault"]));

            settings.Values["HomelandAccessProtection"]["WatchedProcesses"] = "mstsc.exe;rdpclip.exe";
            settings.Save();

            settings = GlobalSettings.Load();
            Assert.Equal("mstsc.exe;rdpclip.exe", settings.Values["HomelandAccessProtection"]["WatchedProcesses"]);
            // UpdateUrl is not set in this test, yet after the save and reload it still holds its
            // default value.
            Assert.Equal("https://www.vendor.example/rdsknight/latestversion", settings.Values["Global"]["UpdateUrl"]);
        }

        [Fact]
        public void EachLevelHasItsPreset()
        {
            // The customizable rules keep their listed order; a preset is their values joined by
            // commas, followed by the hide and deny disk masks, so the expected strings depend on
            // that order.
            var rules = SecurityMode.GetAllCustomizableRules().Select(r => r.Name).ToList();
            Func<SecurityModeBase, string> preset = mode =>
            {
                var values = SecurityMode.Load(mode).Values["SecurityMode"];
                return string.Join(",", rules.Select(r => values[r])) + "|" + values["DisksHide"] + "|" + values["DisksDeny"];
            };
            Assert.Equal("no,no,no,no,no,no,no,no|0|0", preset(SecurityModeBase.Windows));
            // Secured turns on the first four rules and both hides and denies only drive C, whose
            // flag is 4.
            Assert.Equal("yes,yes,yes,yes,no,no,no,no|4|4", preset(SecurityModeBase.Secured));
            // Kiosk sets every rule and all 26 drive bits: (1 << 26) - 1 = 67108863.
            Assert.Equal("yes,yes,yes,yes,yes,yes,yes,yes|67108863|67108863", preset(SecurityModeBase.Kiosk));
            Assert.Equal(SecurityModeBase.Kiosk, SecurityMode.BaseFromName(SecurityMode.BaseToName(SecurityModeBase.Kiosk)));
            // An unknown name falls back to the Windows level instead of failing.
            Assert.Equal(SecurityModeBase.Windows, SecurityMode.BaseFromName("unknown"));
        }

        [Fact]
        public void DiskBitsAndApplicationListsRoundTrip()
        {
            // Each drive has one bit counted from A: A is bit 0 (1), C is bit 2 (4), Z is bit 25.
            Assert.Equal((1, 4, 1 << 25), (SecurityMode.GetDiskFlag('A'), SecurityMode.GetDiskFlag('C'), SecurityMode.GetDiskFlag('Z')));
            int mask = SecurityMode.GetDiskFlag('C') | SecurityMode.GetDiskFlag('E');
            // The mask is passed as a decimal string: 4 | 16 = 20 selects C and E and no other
            // letter.
            Assert.Equal("CE", new string("ABCDEFGHIJKLMNOPQRSTUVWXYZ".Where(letter => SecurityMode.IsDiskSelected(letter, mask.ToString())).ToArray()));
            // Text that is not a number selects nothing rather than throwing.
            Assert.False(SecurityMode.IsDiskSelected('C', "not a number"));

            const string value = "/usr/bin/gedit;/opt/tools/putty.exe";
            var applications = SecurityMode.GetApplicationsListFromSettingsValue(value);
            // Entries are split on semicolons and FileName keeps only the last part of each path,
            // while the full path is kept, so joining the list again gives back the same string.
            Assert.Equal(new[] { "gedit", "putty.exe" }, applications.Select(a => a.FileName));
            Assert.Equal(value, SecurityMode.GetSettingsValueFromApplicationsList(applications));
            // An empty value gives an empty list, not a single empty entry.
            Assert.Empty(SecurityMode.GetApplicationsListFromSettingsValue(""));
        }

        [Fact]
        public void TheWhitelistMatchesFullNamesInAnyCase()
        {
            var settings = GlobalSettings.Load();
            // The entries are separated by a semicolon and a space; the lookups below show that
            // the space is trimmed, letter case is ignored, and only whole names match.
            settings.Values["Global"]["WhitelistedUsers"] = @"SERVER\admin; SERVER\backup";
            settings.Save();
            Assert.True(GlobalSettings.IsUserWhitelisted(@"server\ADMIN"));
            Assert.True(GlobalSettings.IsUserWhitelisted(@"SERVER\backup"));
            Assert.False(GlobalSettings.IsUserWhitelisted(@"SERVER\adm"));
        }

        [Fact]
        public void TheCountryListCoversTheFlagsAndIsLookedUpByCode()
        {
            var countries = Country.GetAll();
            Assert.Equal(223, countries.Count);
            countries.Sort();
            // After Sort the names come out in invariant-culture order, so sorting compares
            // countries by name.
            Assert.Equal(countries.Select(c => c.getName()).OrderBy(n => n, StringComparer.InvariantCulture), countries.Select(c => c.getName()));
            Assert.Equal("France", Country.GetByCode("fr").getName());
            // Codes are found in any letter case and come back in upper case; an unknown code
            // gives null.
            Assert.Equal("AN", Country.GetByCode("an").getCode());
            Assert.Null(Country.GetByCode("zz"));
        }

        [Fact]
        public void TheChosenLanguageIsKeptAndTranslatesWithEnglishBehindIt()
        {
            // The lang folder must already exist beside the tests; the file holds the display name
            // and a single translated key.
            File.WriteAllText(Path.Combine("lang", "de.ini"), "[Language]\nName=Deutsch\n[Main]\nUsers=Benutzer\n");
            try
            {
                ResetLanguages();
                Assert.Equal("Deutsch", Lang.AvailableLangs["de"].ToString());
                // The chosen language survives the reset of Lang's fields, so it is stored and not
                // only held in memory.
                Lang.Current = "de";
                ResetLanguages();
                Assert.Equal("de", Lang.Current);
                Assert.Equal("Benutzer", Lang.Translate("Main", "Users"));
                // A key that is missing from the German file falls back to English, and a key
                // found in neither file comes back as the key itself.
                Assert.Equal("Groups", Lang.Translate("Main", "Groups"));
                Assert.Equal("NoSuchKey", Lang.Translate("Main", "NoSuchKey"));
            }
            finally
            {
                // The file is removed even when an assertion fails, and the reset afterwards makes
                // Lang see only the remaining files.
                File.Delete(Path.Combine("lang", "de.ini"));
                ResetLanguages();
            }
            // Once the German file is gone, the stored choice is no longer offered, and Current
            // falls back to English.
            Assert.Equal("en", Lang.Current);
        }

        /// <summary>
        /// Lang reads the language files and the chosen language once per process.
        /// </summary>
        private static void ResetLanguages()
        {
            // Nulling these private static fields makes Lang read the files and the stored choice
            // again on next use; the names must match Lang's fields, because GetField returns null
            // otherwise and the call throws.
            typeof(Lang).GetField("availableLangs", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(Lang).GetField("current", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
