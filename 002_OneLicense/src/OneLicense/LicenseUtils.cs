using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace OneLicense
{
    /// <summary>
    /// Static helpers for temporary licence paths, the activation registry value and process
    /// launching.
    /// </summary>
    internal static class LicenseUtils
    {
        internal static string GetTemporaryLicenseFile(string model)
        {
            Directory.CreateDirectory(Path.GetTempPath());

            // The name depends only on the model, so every call for one model returns the same
            // path.
            var temporaryLicenseFile = Path.Combine(Path.GetTempPath(), $"license-{model}.lic");

            return temporaryLicenseFile;
        }

        /// <summary>
        /// Removes an activation key.
        /// </summary>
        /// <returns>Indicates the result is successful.</returns>
        internal static bool RemoveActivationKey(string model)
        {
            // An empty model would target the bare prefix value "Activation.", so it is rejected
            // before any registry access.
            if (string.IsNullOrEmpty(model))
            {
                throw new ArgumentException("model is null or empty");
            }

            var success = false;

            try
            {
                // Registry.LocalMachine takes a path relative to the hive, so the hive prefix is
                // cut from the full constant. RegistryPath.License must start with exactly that
                // prefix.
                var subKey = RegistryPath.License.Remove(0, "HKEY_LOCAL_MACHINE\\".Length);

                // Opened for writing. A missing key gives null and leaves the result false.
                using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(subKey, true))
                {
                    if (registryKey != null)
                    {
                        // Delete the activation value
                        registryKey.DeleteValue($"{RegistryKeyName.ActivationPrefix}{model}", true);
                        // With throwOnMissingValue set, a missing value throws and lands in the
                        // catch, so false also covers "nothing to delete".
                        success = true;
                    }
                }
            }
            catch (Exception)
            {
                // Worst possible scenario is where the user can activate the product until the next
                // time license check service is run. This can happen when the user has a reduced level
                // of access or there was a failure in Windows Registry itself.
            }

            return success;
        }

        internal static object GetRegistryValue(string keyName, string valueName, object defaultValue)
        {
            // Registry.GetValue gives null when the key itself is missing, so the check below maps
            // that case to the default too.
            object value = Registry.GetValue(keyName, valueName, defaultValue);

            if (value == null)
            {
                value = defaultValue;
            }

            return value;
        }

        /// <summary>
        /// Removes the file attribute.
        /// </summary>
        /// <param name="path" type="string">The file path.</param>
        /// <param name="attributeToRemove" type="FileAttributes">The file attribute to remove.</param>
        internal static void RemoveFileAttribute(string path, FileAttributes attributeToRemove)
        {
            if (File.Exists(path))
            {
                // Clears only the given bits and keeps the other attributes. A missing file is
                // ignored.
                var attributes = File.GetAttributes(path) & ~attributeToRemove;
                File.SetAttributes(path, attributes);
            }
        }

        /// <summary>
        /// Executes a program with specified arguments.
        /// </summary>
        /// <param name="fileName" type="string">The path to the executable file.</param>
        /// <param name="arguments" type="string">Optional. The arguments passed to the application.</param>
        /// <param name="workingDirectory" type="string">Optional. The working directory.</param>
        /// <param name="verb" type="string">Optional. The verb to use when opening the application (e.g. RunAs, Open...).</param>
        /// <param name="useShellExecute" type="bool">Optional. Indicates whether to use the operating system shell to start the application.</param>
        /// <param name="windowStyle" type="ProcessWindowStyle">Optional. The window style to start the application.</param>
        /// <param name="wait" type="bool">Optional. Indicates if caller should wait for process to exit.</param>
        /// <returns>Returns true if successful, false otherwise.</returns>
        internal static bool ShellExecute(string fileName, string arguments = "", string workingDirectory = "", string verb = "", bool useShellExecute = false, ProcessWindowStyle windowStyle = ProcessWindowStyle.Normal, bool wait = false)
        {
            if (string.IsNullOrEmpty(workingDirectory))
            {
                // Default to the directory the file is located in
                workingDirectory = Path.GetDirectoryName(fileName);
            }

            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = fileName,
                    WorkingDirectory = workingDirectory,
                    Arguments = arguments,
                    Verb = verb,
                    UseShellExecute = useShellExecute,
                    WindowStyle = windowStyle
                };

                // setting CreateNoWindows to true will hide the UI
                if (!startInfo.UseShellExecute && startInfo.WindowStyle == ProcessWindowStyle.Hidden)
                {
                    // CreateNoWindow only takes effect when UseShellExecute is false, hence the
                    // combined check.
                    startInfo.CreateNoWindow = true;
                }

                // Any launch failure, such as a missing file or a cancelled elevation prompt,
                // throws and is reported as false below.
                using (Process process = Process.Start(startInfo))
                {
                    if (wait)
                    {
                        // Blocks the calling thread until the process exits.
                        process.WaitForExit();
                    }
                }
            }
            catch (Exception)
            {
                // At the moment there is nothing we can do if there is an error
                return false;
            }

            // True only means the process started, and ended when waiting. The exit code is not
            // checked.
            return true;
        }
    }
}
