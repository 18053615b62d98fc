using System.Collections.Generic;
using System.IO;
using System.Linq;
using IniParser.Model;

namespace RDS_Knight_Common
{
    /// <summary>
    /// The settings of one user or group, kept in users\NAME.ini in the program folder. Without
    /// stored values, the security level is the Windows mode, not configured.
    /// </summary>
    public class UserSettings
    {
        private const string Folder = "users";

        private readonly string fileName;

        /// <summary>
        /// The account's full name, e.g. "SERVER\jdoe".
        /// </summary>
        public string Name { get; private set; }

        public IniData Values { get; private set; }

        private UserSettings(string name, string fileName)
        {
            Name = name;
            this.fileName = fileName;
            Values = SettingsFile.Read(fileName, GetDefaultData());
        }

        public static UserSettings LoadFor(UserOrGroup userOrGroup)
        {
            // The computer or domain and the account name make the file name; characters a file
            // name cannot hold become "_".
            string name = new string(userOrGroup.FullName.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '\\' ? '_' : c).ToArray());
            return new UserSettings(userOrGroup.FullName, Path.Combine(Folder, name + ".ini"));
        }

        public void Save()
        {
            SettingsFile.Write(fileName, Values);
        }

        internal bool IsEnabled(string section)
        {
            return "yes".Equals(Values[section]?["Enabled"]);
        }

        /// <summary>
        /// Whether each feature the settings dialog reports is on: the global ones from the global
        /// settings, the per-user ones when any user or group has them on.
        /// </summary>
        public static Dictionary<string, bool> AreFeaturesEnabled()
        {
            List<UserSettings> all = Directory.Exists(Folder)
                ? Directory.GetFiles(Folder, "*.ini").Select(file => new UserSettings(Path.GetFileNameWithoutExtension(file), file)).ToList()
                : new List<UserSettings>();
            IniData global = GlobalSettings.Load().Values;
            return new Dictionary<string, bool>
            {
                ["HomelandAccessProtection"] = "yes".Equals(global["HomelandAccessProtection"]["Enabled"]),
                ["BruteForce"] = "yes".Equals(global["BruteForce"]["Enabled"]),
                ["WorkingHoursRestrictions"] = all.Any(settings => settings.IsEnabled("WorkingHours")),
                ["DeviceRestriction"] = all.Any(settings => settings.IsEnabled("DevicesControl")),
                ["SecurityMode"] = all.Any(settings => settings.IsEnabled("SecurityMode"))
            };
        }

        private static IniData GetDefaultData()
        {
            IniData data = SecurityMode.Load(SecurityModeBase.Windows).Values;
            data["SecurityMode"].AddKey("Enabled", "no");
            data["SecurityMode"].AddKey("Name", SecurityMode.BaseToName(SecurityModeBase.Windows));
            return data;
        }
    }
}
