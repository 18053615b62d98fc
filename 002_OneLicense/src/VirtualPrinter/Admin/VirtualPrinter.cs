/*
 * Installs, updates, uninstalls and inspects a virtual printer server by running one setup
 * executable and reading registry values. Install, Update and Uninstall each first call
 * isInstalled and stop early if the printer is not in the state they need. Install and Update also
 * need a currently valid VirtualPrinterLicense. Each then runs the installer hidden with its own
 * switches followed by getUIParam, waits for it to finish, and reports success only on exit code
 * 0. isLatestVersion compares the installed registry version against the installer's file version.
 */
using log4net;
using System;
using System.Diagnostics;
using System.IO;
using VirtualPrinter.Admin.Helpers;

namespace VirtualPrinter.Admin
{
    internal static class VirtualPrinter
    {
        private static readonly ILog log = LogManager.GetLogger("VirtualPrinter");
        /// <summary>
        /// All three operations launch this one executable, and AvailableVersion reads its version,
        /// so the file must exist in the add-ons folder for any of them to succeed.
        /// </summary>
        internal static string SetupServerPath = Path.Combine(Product.AddonsFolderPath, "Setup-VirtualPrinter-Server.exe");
        internal static string VPServerGUID = "{171E972B-7833-4574-A011-7248551BA44C}";

        /// <summary>
        /// Returns 0.0 when the installer carries no product version string, so isLatestVersion
        /// then reports any real installed version as up to date.
        /// </summary>
        internal static Version AvailableVersion
        {
            get
            {
                Version availableVersion = new Version();
                // FileVersionInfo.GetVersionInfo throws FileNotFoundException when the installer
                // is missing, and nothing here catches it.
                string availableVersionStr = FileVersionInfo.GetVersionInfo(SetupServerPath).ProductVersion;
                if(!string.IsNullOrEmpty(availableVersionStr))
                {
                    // The Version constructor throws on text that is not dotted numbers, such as a
                    // version with a suffix.
                    availableVersion = new Version(availableVersionStr);
                }
                return availableVersion;
            }
        }

        internal static bool Install(bool silent = true)
        {
            // The license is checked before the registry, so an unlicensed machine gets false
            // without anything being read.
            if (!VirtualPrinterLicense.Current.GetIsCurrentlyValid()) return false;

            Version installedVersion;
            // Returning false for an existing install looks the same to the caller as a failed
            // install.
            if(isInstalled(out installedVersion)) return false;

            try
            {
                // UseShellExecute must be false for RedirectStandardOutput to be allowed, and the
                // process runs without a window from the current working directory.
                using (Process p = Process.Start(new ProcessStartInfo(SetupServerPath)
                {
                    Arguments = getUIParam(silent),
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    ErrorDialog = false,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    WorkingDirectory = System.Environment.CurrentDirectory
                }))
                {
                    p.WaitForExit();
                    // Success means the installer exited with code 0; the call blocks until the
                    // installer ends, with no timeout.
                    return p.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception from starting the process is logged and becomes false.
                log.Error("An error occured while installing virtual printer.");
                log.Error(ex);
                return false;
            }
        }

        internal static bool Uninstall(bool silent = true)
        {
            Version installedVersion;
            // Uninstall needs no valid license, only an existing install.
            if (!isInstalled(out installedVersion)) return false;

            try
            {
                // The /uninstall switch is placed before the UI switches.
                using (Process p = Process.Start(new ProcessStartInfo(SetupServerPath)
                {
                    Arguments = "/uninstall " + getUIParam(silent),
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    ErrorDialog = false,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    WorkingDirectory = System.Environment.CurrentDirectory
                }))
                {
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                log.Error("An error occured while uninstalling virtual printer.");
                log.Error(ex);
                return false;
            }
        }

        internal static bool Update(bool silent = true)
        {
            if (!VirtualPrinterLicense.Current.GetIsCurrentlyValid()) return false;

            Version installedVersion;
            // Update refuses to run unless the printer is already installed, so it never does a
            // fresh install.
            if (!isInstalled(out installedVersion)) return false;

            try
            {
                using (Process p = Process.Start(new ProcessStartInfo(SetupServerPath)
                {
                    Arguments = "/update " + getUIParam(silent),
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    ErrorDialog = false,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    WorkingDirectory = System.Environment.CurrentDirectory
                }))
                {
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                log.Error("An error occured while updating virtual printer.");
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Both results include /SILENT. When silent is true, message boxes and restart are also
        /// suppressed.
        /// </summary>
        internal static string getUIParam(bool silent)
        {
            if (!silent)
            {
                return "/SILENT";
            }
            else
            {
                return "/SUPPRESSMSGBOXES /VERYSILENT /SILENT /NORESTART /no_ui";
            }
        }

        internal static bool isLatestVersion()
        {
            Version installedVersion;
            if (!isInstalled(out installedVersion)) return false;

            // Example: installed 2.1 against available 2.0.5 compares the minor parts 1 > 0,
            // giving true. Returns false when nothing is installed.
            return installedVersion >= AvailableVersion;
        }

        internal static bool isInstalled(out Version installedVersion)
        {
            installedVersion = new Version();
            // Both values come from the same server key. -1 is passed as the LogLevel fallback and
            // treated below as meaning not installed.
            string installedVersionstr = (string)Utils.RegRead(@"HKEY_LOCAL_MACHINE\SOFTWARE\Virtual Devices\Virtual Printer (Server)", "Version", "");
            int logLevel = (int)Utils.RegRead(@"HKEY_LOCAL_MACHINE\SOFTWARE\Virtual Devices\Virtual Printer (Server)", "LogLevel", -1);
            if (!string.IsNullOrEmpty(installedVersionstr))
            {
                installedVersion = new Version(installedVersionstr);
            }

            // Both conditions must hold. A version string of 0.9 gives Major 0 and so false even
            // when LogLevel is present.
            return (logLevel != -1 && installedVersion.Major != 0);
        }

        internal static bool IsDefaultPrinter()
        {
            // Matches only when the text before the first comma of the Device value is exactly
            // Virtual Printer.
            return ((string)Utils.RegRead(@"HKEY_CURRENT_USER\Software\Microsoft\Windows NT\CurrentVersion\Windows", "Device", "")).StartsWith("Virtual Printer,");
        }
    }
}
