using System;
using System.Linq;
using IniParser.Model;

namespace RDS_Knight_Common
{
    /// <summary>
    /// RDS-Knight's settings, kept in settings.ini in its program folder: every key the dialogs read
    /// is present, with its default when the file does not set it.
    /// </summary>
    public class GlobalSettings
    {
        internal const string FileName = "settings.ini";

        public IniData Values { get; private set; }

        private GlobalSettings(IniData values)
        {
            Values = values;
        }

        public static GlobalSettings Load()
        {
            return new GlobalSettings(SettingsFile.Read(FileName, GetDefaultData()));
        }

        public void Save()
        {
            SettingsFile.Write(FileName, Values);
        }

        /// <summary>
        /// The users on the whitelist (domain\name), kept as a semicolon-separated list.
        /// </summary>
        public string[] GetWhitelistedUsers()
        {
            return Values["Global"]["WhitelistedUsers"]
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(user => user.Trim()).ToArray();
        }

        /// <summary>
        /// Whether the user (domain\name, in any letter case) is on the users whitelist.
        /// </summary>
        public static bool IsUserWhitelisted(string fullName)
        {
            return Load().GetWhitelistedUsers().Any(user => user.Equals(fullName, StringComparison.OrdinalIgnoreCase));
        }

        private static IniData GetDefaultData()
        {
            var data = new IniData();
            data.Sections.AddSection("Global");
            data["Global"].AddKey("Language", Lang.DefaultCode);
            data["Global"].AddKey("ShowDomainUsersAndGroupsByDefault", "no");
            data["Global"].AddKey("WhitelistedUsers", "");
            data["Global"].AddKey("PinCode", "");
            data["Global"].AddKey("UpdateUrl", "https://www.vendor.example/rdsknight/latestversion");
            data.Sections.AddSection("HomelandAccessProtection");
            data["HomelandAccessProtection"].AddKey("Enabled", "no");
            data["HomelandAccessProtection"].AddKey("AuthorizedCountries", "");
            data["HomelandAccessProtection"].AddKey("WatchedProcesses", "");
            data.Sections.AddSection("HomelandBlockedAddresses");
            data.Sections.AddSection("BruteForce");
            data["BruteForce"].AddKey("Enabled", "no");
            return data;
        }
    }
}
