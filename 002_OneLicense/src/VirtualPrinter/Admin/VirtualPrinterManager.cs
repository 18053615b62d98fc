/*
 * Installs, updates and removes the printer by running the bundled setup program hidden and
 * reading its exit code, and reports the installed and bundled versions. The installed state comes
 * from the uninstall entries in the machine registry, checking the 32-bit view too on 64-bit
 * systems. The bundled version is the setup file's product version. Install and update run only
 * with a currently valid license, and each setup run blocks until the setup program exits.
 */
using log4net;
using OneLicense;
using System;
using System.Diagnostics;
using System.IO;
using VirtualPrinter.Admin.Helpers;
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
    static class VirtualPrinterManager
    {
        private static readonly ILog log = LogManager.GetLogger("VirtualPrinter");
        /// <summary>
        /// Computed once, when the class is first used, from the install path in the registry; a
        /// later change of that path is not picked up.
        /// </summary>
        internal static string SetupServerPath = Path.Combine(Product.AddonsFolderPath, "Setup-VirtualPrinter-Server.exe");

        /// <summary>
        /// Reads the setup file's product version on every access; an empty version gives 0.0. A
        /// missing file, or a version string that is not plain dotted numbers, throws to the
        /// caller.
        /// </summary>
        internal static Version AvailableVersion
        {
            get
            {
                Version v = new Version();
                string fileVersion = FileVersionInfo.GetVersionInfo(SetupServerPath).ProductVersion;
                if (!string.IsNullOrEmpty(fileVersion))
                {
                    v = new Version(fileVersion);
                }
                return v;
            }
        }

        /// <summary>
        /// Refreshes the license, then runs setup only when the license is valid and the printer is
        /// not yet installed; otherwise it returns false without running anything. Setup exit code
        /// 0 means success; any other code, or an exception, gives false.
        /// </summary>
        internal static bool Install(bool silent = true)
        {
            bool isInstalled;

            try
            {
                UnifiedLicense.Refresh("VPrinter", false);
                bool isValid = UnifiedLicense.Current.GetLicenseIsCurrentlyValid();
                log.Debug("Is valid license : " + isValid.ToString());
                Version installedVersion;
                // IsInstalled runs once for this log line and again for the decision, so the
                // registry is scanned twice.
                log.Debug("Is virtual printer already installed :" + IsInstalled(out installedVersion).ToString());
                if (!isValid || (isValid && IsInstalled(out installedVersion)))
                {
                    isInstalled = false;
                } else
                {
                    log.Debug("Try installing Virtual Printer (Server)");

                    using (Process p = Process.Start(new ProcessStartInfo(SetupServerPath)
                    {
                        Arguments = getUIParam(silent),
                        // Set RedirectStandardOutput in order for lsass process to stay open until windows closed
                        // ref: https://stackoverflow.com/questions/1812904/does-lsass-exe-hang-on-windows-7-when-run-from-a-net-2-0-application
                        RedirectStandardOutput = true,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        ErrorDialog = false,
                        WindowStyle = ProcessWindowStyle.Hidden,
                        WorkingDirectory = Environment.CurrentDirectory
                    }))
                    {
                        p.WaitForExit();
                        isInstalled = (p.ExitCode == 0);
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("An error occured while installing virtual printer.");
                log.Error(e);
                isInstalled = false;
            }

            return isInstalled;
        }

        /// <summary>
        /// Returns false at once when no installed entry is found. Otherwise it runs setup with
        /// /uninstall ahead of the UI flags and reports success only for exit code 0.
        /// </summary>
        internal static bool Uninstall(bool silent = true)
        {
            Version installedVersion;
            if (!IsInstalled(out installedVersion))
            {
                log.Debug("Virtual printer is not installed!");
                return false;
            }
            log.Debug("Universal printer is installed");
            try
            {
                using (Process p = Process.Start(new ProcessStartInfo(SetupServerPath)
                {
                    Arguments = "/uninstall " + getUIParam(silent),
                    // Set RedirectStandardOutput in order for lsass process to stay open until windows closed
                    // ref: https://stackoverflow.com/questions/1812904/does-lsass-exe-hang-on-windows-7-when-run-from-a-net-2-0-application
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    ErrorDialog = false,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    WorkingDirectory = Environment.CurrentDirectory
                }))
                {
                    p.WaitForExit();
                    return (p.ExitCode == 0);
                }
            }
            catch (Exception e)
            {
                log.Error("An error occured while uninstalling virtual printer.");
                log.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Unlike Install, this does not refresh the license, so it acts on whatever state was last
        /// loaded. It runs setup with /update only when that license is valid and the printer is
        /// installed.
        /// </summary>
        internal static bool Update(bool silent = true)
        {
            bool isValid = UnifiedLicense.Current.GetLicenseIsCurrentlyValid();
            Version installedVersion;
            if (!isValid || (isValid && !IsInstalled(out installedVersion)))
            {
                return false;
            }

            try
            {
                using (Process p = Process.Start(new ProcessStartInfo(SetupServerPath)
                {
                    Arguments = "/update " + getUIParam(silent),
                    // Set RedirectStandardOutput in order for lsass process to stay open until windows closed
                    // ref: https://stackoverflow.com/questions/1812904/does-lsass-exe-hang-on-windows-7-when-run-from-a-net-2-0-application
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    ErrorDialog = false,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    WorkingDirectory = Environment.CurrentDirectory
                }))
                {
                    p.WaitForExit();
                    return (p.ExitCode == 0);
                }
            }
            catch (Exception e)
            {
                log.Error("An error occured while updating virtual printer.");
                log.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Silent gives the full set of flags that suppress message boxes and restarts; not silent
        /// passes only /SILENT.
        /// </summary>
        internal static string getUIParam(bool silent)
        {
            if (!silent)
            {
                return "/SILENT";
            }
            return "/SUPPRESSMSGBOXES /VERYSILENT /SILENT /NORESTART /no_ui";
        }

        /// <summary>
        /// Returns false when nothing is installed. Version compares field by field, and an unset
        /// build or revision counts as lower than zero, so an installed 2.1 is below a bundled
        /// 2.1.0 and is reported as not the latest.
        /// </summary>
        internal static bool IsLatestVersion()
        {
            Version installedVersion;
            if (!IsInstalled(out installedVersion))
            {
                return false;
            }
            return installedVersion >= AvailableVersion;
        }

        /// <summary>
        /// Checks the native uninstall key first, and the WOW6432Node key only if nothing was found
        /// there and the system is 64-bit. Any exception is logged and reported as not installed.
        /// </summary>
        internal static bool IsInstalled(out Version installedVersion)
        {
            installedVersion = new Version();
            bool isInstalled;
            try
            {
                isInstalled = IsInstalled(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\", out installedVersion);
                if (!isInstalled && Utils.IsWow64())
                {
                    isInstalled = IsInstalled(@"Software\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\", out installedVersion);
                }
            }
            catch (Exception e)
            {
                log.Error("An error occured while checking if Virtual Printer is installed");
                log.Error(e);
                return false;
            }

            return isInstalled;
        }

        /// <summary>
        /// The registry Device value holds the default printer's name followed by a comma and
        /// further fields. Matching up to the comma means a printer whose name merely begins the
        /// same way, such as one with a suffix, does not count.
        /// </summary>
        internal static bool IsDefaultPrinter()
        {
            return ((string)Utils.RegRead(@"HKEY_CURRENT_USER\Software\Microsoft\Windows NT\CurrentVersion\Windows", "Device", "")).StartsWith("Virtual Printer,");
        }

        /// <summary>
        /// Scans uninstall entries whose key names start with a brace and whose display names start
        /// with the expected prefix. The loop does not stop at the first match, so with several
        /// matches the version comes from the last one that has a version. A match without
        /// DisplayVersion still counts as installed, with version 0.0.
        /// </summary>
        private static bool IsInstalled(string registeryPath, out Version installedVersion)
        {
            bool isInstalled = false;
            installedVersion = new Version();
            using (Microsoft.Win32.RegistryKey subkeyParent = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registeryPath))
            {
                if (subkeyParent != null)
                {
                    foreach (string subKeyName in subkeyParent.GetSubKeyNames())
                    {
                        if (subKeyName.StartsWith("{"))
                        {
                            using (Microsoft.Win32.RegistryKey subkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registeryPath + subKeyName))
                            {
                                if (subkey != null)
                                {
                                    string displayName = (string)subkey.GetValue("DisplayName", "");
                                    if (displayName.StartsWith("Virtual Printer"))
                                    {
                                        log.Debug(displayName + " is installed!");
                                        isInstalled = true;
                                        log.Debug("Reading information from registry key: " + registeryPath + subKeyName);

                                        string displayVersion = (string)subkey.GetValue("DisplayVersion", "");
                                        if (!string.IsNullOrEmpty(displayVersion))
                                        {
                                            // Throws on a version that is not plain dotted
                                            // numbers; the public IsInstalled catches this and
                                            // reports not installed.
                                            installedVersion = new Version(displayVersion);
                                            log.Debug("Virtual Printer version: " + installedVersion?.ToString());
                                        }
                                    }
                                    subkey.Close();
                                }
                            }
                        }
                    }
                    subkeyParent.Close();
                }
            }
            return isInstalled;
        }
    }
}
