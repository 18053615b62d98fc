/*
 * Static helpers for the admin tool. They launch an external program and report any failure to the
 * log and to the user, read a registry value with a fallback, tell whether the operating system is
 * 64-bit, and read one property from an installer database. The methods share only the logger, and
 * none of them depends on another being called first.
 */
using log4net;
using Microsoft.Deployment.WindowsInstaller;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TwoFactor.Common;

namespace VirtualPrinter.Admin.Helpers
{
    static class Utils
    {
        private static readonly ILog log = LogManager.GetLogger("Utils");

        /// <summary>
        /// Builds a ProcessStartInfo from the arguments and starts the process; when wait is set,
        /// it blocks until the process exits. Any failure, such as a missing file, is logged and
        /// shown in a translated message box with the file name and brand filled in. The exception
        /// is not rethrown, so callers get no result to check.
        /// </summary>
        internal static void ShellExecute(string fileName, string arguments = "", string workingDirectory = "", string verb = "", bool useShellExecute = false, ProcessWindowStyle windowStyle = ProcessWindowStyle.Normal, bool wait = false)
        {
            if (string.IsNullOrEmpty(workingDirectory) && File.Exists(fileName))
            {
                // Defaults to the program's own folder. A bare file name gives an empty directory,
                // and an address to open (https://...) has no folder.
                workingDirectory = Path.GetDirectoryName(fileName);
            }

            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo()
                {
                    FileName = fileName,
                    WorkingDirectory = workingDirectory,
                    Arguments = arguments,
                    Verb = verb,
                    UseShellExecute = useShellExecute,
                    WindowStyle = windowStyle
                };
                // When a direct (non-shell) launch asks for a hidden window, it also asks for no
                // console window, so a console program started this way stays invisible.
                if (!startInfo.UseShellExecute && startInfo.WindowStyle == ProcessWindowStyle.Hidden)
                {
                    startInfo.CreateNoWindow = true;
                }
                using (Process p = Process.Start(startInfo))
                {
                    if (wait)
                    {
                        p.WaitForExit();
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("An error occured while executing: " + fileName + " with arguments: " + arguments);
                log.Error(e);
                MessageBox.Show(Lang.Translate("V15", "ErrorExecutingProgram").Replace("%PROGRAM%", fileName) + Environment.NewLine
                    + Lang.Translate("V15", "PleaseRetryOrContactSupport").Replace("%PRODUCT%", Product.BrandName), Lang.Translate("V12", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Registry.GetValue returns null when the key itself is absent, and the default only when
        /// the key exists but the value does not. The null check makes both cases return the
        /// default.
        /// </summary>
        internal static object RegRead(string keyName, string valueName, object defaultValue)
        {
            object value = Microsoft.Win32.Registry.GetValue(keyName, valueName, defaultValue);
            if (value == null)
            {
                value = defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Returns true when the current process is 64-bit. For a 32-bit process it asks
        /// IsWow64Process, but only on system version 5.1 or later, so in effect the result is true
        /// whenever the system is 64-bit. A failed call or an older system gives false.
        /// </summary>
        internal static bool IsWow64()
        {
            if (IntPtr.Size == 8)
            {
                return true;
            }
            if (((Environment.OSVersion.Version.Major == 5) && (Environment.OSVersion.Version.Minor >= 1)) || (Environment.OSVersion.Version.Major >= 6))
            {
                using (Process currentProcess = Process.GetCurrentProcess())
                {
                    bool value;
                    if (!Win32.IsWow64Process(currentProcess.Handle, out value))
                    {
                        return false;
                    }
                    return value;
                }
            }
            return false;
        }

        
        /// <summary>
        /// Runs a parameterized query on the installer's Property table, so the name needs no
        /// quoting. A result that is not a string comes back as null, while any error, such as an
        /// unreadable file, is logged and gives an empty string.
        /// </summary>
        public static string GetMsiPropertyValue(string msi, string name)
        {
            string result = "";
            try
            {
                using (Database db = new Database(msi))
                using (Record parameters = new Record(name))
                {
                    result = db.ExecuteScalar("SELECT `Value` FROM `Property` WHERE `Property` = ?", parameters) as string;
                }
            }
            catch(Exception e)
            {
                log.Error("An error occured while retrieving property value " + name + " of file " + msi);
                log.Error(e);
            }
            return result;
        }
    }
}
