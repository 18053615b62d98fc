/*
 * Supplies install-wide values from the registry: the version, the install and web root paths, the
 * folders and files derived from them, and the brand name shown in messages. Every path here
 * builds on InstallPath or WebRootPath, so when the registry value is missing they become relative
 * paths such as UserDesktop\files. Registry values are read on each access, not cached.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Reflection;

namespace TwoFactor.Common
{
    class Product
    {
        private const string DefaultBrandName = "MelvoVo";

        private const string DigitalRiverRegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River";
        private const string JwtsRegistryKey = DigitalRiverRegistryKey + @"\JWTS";

        internal static string Version
        {
            get
            {
                // Falls back to the assembly's Major.Minor, for example 3.5, when the registry has
                // no value.
                return (string)RegRead(JwtsRegistryKey, "Version", Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString());
            }
        }

        internal static string InstallPath
        {
            get
            {
                return (string)RegRead(DigitalRiverRegistryKey, "installpath", string.Empty);
            }
        }

        internal static string WebRootPath
        {
            get
            {
                return (string)RegRead(JwtsRegistryKey, "webrootpath", string.Empty);
            }
        }

        internal static string LockoutPath
        {
            get
            {
                return Path.Combine(WebRootPath, "cgi-bin\\lockout");
            }
        }

        internal static string TwoFactorSettingsPath
        {
            get
            {
                return Path.Combine(InstallPath, "Clients\\webserver\\twofa");
            }
        }

        internal static string LoginRequestsPath
        {
            get
            {
                return Path.Combine(InstallPath, "Clients\\webserver\\loginrequests");
            }
        }

        internal static string LoginGrantedPath
        {
            get
            {
                return Path.Combine(InstallPath, "Clients\\webserver\\logingranted");
            }
        }

        internal static string UserDesktopFilesPath
        {
            get
            {
                return Path.Combine(InstallPath, "UserDesktop\\files");
            }
        }

        internal static string AddonsFolderPath
        {
            get
            {
                return Path.Combine(UserDesktopFilesPath, "addons");
            }
        }

        internal static string AppControlIniFilePath
        {
            get
            {
                return Path.Combine(UserDesktopFilesPath, "AppControl.ini");
            }
        }

        /// <summary>
        /// Uses the install folder's name as the brand unless it matches the default in any letter
        /// case; for example, an install in C:\Apps\BrandX gives BrandX. An empty path, a missing
        /// folder or any error gives the default.
        /// </summary>
        internal static string BrandName
        {
            get
            {
                try
                {
                    if (!string.IsNullOrEmpty(InstallPath))
                    {
                        DirectoryInfo di = new DirectoryInfo(InstallPath);
                        if (di.Exists && !di.Name.ToLowerInvariant().Equals("melvovo"))
                        {
                            return di.Name;
                        }
                    }
                } catch
                {
                }
                return DefaultBrandName;
            }
        }

        internal static bool IsRebranded
        {
            get
            {
                // The comparison is case-sensitive, but BrandName already turns a folder that
                // matches the default in any case back into the default, so such a folder does not
                // count as rebranded.
                return !DefaultBrandName.Equals(BrandName);
            }
        }

        /// <summary>
        /// Same fallback as the admin helper: a missing key or value returns the default.
        /// </summary>
        private static object RegRead(string keyName, string valueName, object defaultValue)
        {
            object value = Registry.GetValue(keyName, valueName, defaultValue);
            if (value == null)
            {
                value = defaultValue;
            }
            return value;
        }

        internal static string WindowsSystemPath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.System);
            }
        }
    }
}
