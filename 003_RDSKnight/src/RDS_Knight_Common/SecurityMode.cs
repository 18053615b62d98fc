using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using IniParser.Model;

namespace RDS_Knight_Common
{
    /// <summary>
    /// The three security levels, from the least to the most restrictive.
    /// </summary>
    public enum SecurityModeBase
    {
        Windows,
        Secured,
        Kiosk
    }

    /// <summary>
    /// A desktop restriction that a security level switches on or off, stored as yes/no under its
    /// name.
    /// </summary>
    public class SecurityModeCustomizableRule
    {
        public string Name { get; private set; }

        public string Title => Lang.Translate("SecurityLevelCustomization", Name);

        internal SecurityModeCustomizableRule(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// An application that may be disallowed, by its path.
    /// </summary>
    public class App
    {
        public string Path { get; set; }

        public string FileName => System.IO.Path.GetFileName(Path);

        /// <summary>
        /// The program's icon, or a blank image when it has none that can be read.
        /// </summary>
        public Image Icon
        {
            get
            {
                try
                {
                    return System.Drawing.Icon.ExtractAssociatedIcon(Path).ToBitmap();
                }
                catch (Exception)
                {
                    return new Bitmap(16, 16);
                }
            }
        }
    }

    /// <summary>
    /// A security level's preset: its values for the "SecurityMode" settings section. The Windows
    /// mode restricts nothing, the secured mode keeps users off the server's tools and drives, the
    /// kiosk mode restricts everything.
    /// </summary>
    public class SecurityMode
    {
        /// <summary>
        /// The desktop restrictions, each the switch of a Windows policy.
        /// </summary>
        private static readonly string[] Rules = { "NoControlPanel", "NoRun", "DisableRegistryTools", "DisableCMD", "DisableTaskMgr", "NoDesktop", "NoViewContextMenu", "NoStartMenuMorePrograms" };

        private static readonly string[] SecuredRules = { "NoControlPanel", "NoRun", "DisableRegistryTools", "DisableCMD" };

        /// <summary>
        /// Every drive letter, A to Z.
        /// </summary>
        private const int AllDisks = (1 << 26) - 1;

        public IniData Values { get; private set; }

        private SecurityMode(IniData values)
        {
            Values = values;
        }

        public static SecurityMode Load(SecurityModeBase mode)
        {
            var values = new IniData();
            values.Sections.AddSection("SecurityMode");
            KeyDataCollection section = values["SecurityMode"];
            foreach (string rule in Rules)
            {
                bool on = mode == SecurityModeBase.Kiosk || (mode == SecurityModeBase.Secured && SecuredRules.Contains(rule));
                section.AddKey(rule, on ? "yes" : "no");
            }
            // The secured mode hides and denies the server's system drive, the kiosk mode all.
            int disks = mode == SecurityModeBase.Kiosk ? AllDisks : mode == SecurityModeBase.Secured ? GetDiskFlag('C') : 0;
            section.AddKey("DisksHide", disks.ToString());
            section.AddKey("DisksDeny", disks.ToString());
            section.AddKey("DisallowedApplications", "");
            return new SecurityMode(values);
        }

        public static string BaseToName(SecurityModeBase mode)
        {
            return mode.ToString().ToLowerInvariant();
        }

        /// <summary>
        /// An unknown or missing name is the Windows mode.
        /// </summary>
        public static SecurityModeBase BaseFromName(string name)
        {
            SecurityModeBase mode;
            return Enum.TryParse(name, true, out mode) && Enum.IsDefined(typeof(SecurityModeBase), mode) ? mode : SecurityModeBase.Windows;
        }

        public static string BaseToString(SecurityModeBase mode)
        {
            return Lang.Translate("SecurityModes", mode + "Title");
        }

        public static List<SecurityModeCustomizableRule> GetAllCustomizableRules()
        {
            return Rules.Select(rule => new SecurityModeCustomizableRule(rule)).ToList();
        }

        /// <summary>
        /// The drive's bit in a drive mask, as Windows' drive policies count: A is 1, B is 2, C is 4.
        /// </summary>
        public static int GetDiskFlag(char driveLetter)
        {
            return 1 << (char.ToUpperInvariant(driveLetter) - 'A');
        }

        public static bool IsDiskSelected(char driveLetter, string settingsValue)
        {
            int mask;
            return int.TryParse(settingsValue, out mask) && (mask & GetDiskFlag(driveLetter)) != 0;
        }

        /// <summary>
        /// The applications of a semicolon-separated list of paths.
        /// </summary>
        public static List<App> GetApplicationsListFromSettingsValue(string settingsValue)
        {
            return (settingsValue ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(path => new App { Path = path }).ToList();
        }

        public static string GetSettingsValueFromApplicationsList(List<App> applications)
        {
            return string.Join(";", applications.Select(application => application.Path).ToArray());
        }
    }
}
