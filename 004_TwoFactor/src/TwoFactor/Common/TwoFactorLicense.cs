/*
 * Loads, caches and activates a license by running the svcr.exe helper and reading what it writes
 * to standard output. Current builds the license once through Load and keeps it until Refresh
 * clears the cache. Load parses the helper's XML output into the public fields. Activate copies a
 * license file to licenseVP.tmp, runs the helper, and maps its reply to a LicenseActivationResult.
 * Activate does not clear the cache, so callers must call Refresh to see the new state through
 * Current. ResetFileAttributes clears the read-only and system flags on the working files so they
 * can be overwritten and deleted.
 */
using log4net;
using System;
using System.Xml;
using System.IO;
using System.Diagnostics;

namespace TwoFactor.Common
{
    public enum LicenseType
    {
        Trial,
        Permanent
    }
    public enum LicenseActivationResult
    {
        Success,
        FailureInvalidFile,
        FailureTooManyTrials
    }

    public class TwoFactorLicense
    {
        private static readonly ILog log = LogManager.GetLogger("TwoFactorLicense");
        /// <summary>
        /// Null means not loaded yet. Each read of Current after a Refresh starts the helper
        /// process again.
        /// </summary>
        private static TwoFactorLicense _current = null;

        public bool IsValid;
        public string Software;
        public DateTime InstallDate;
        public DateTime EndOfSupportDate;
        public LicenseType Type;
        public int RemainingDays;

        public int Days;
        public int Users;
        public string SerialNumber;

        /// <summary>
        /// These defaults describe an invalid trial. They remain in place for every field the
        /// helper does not supply.
        /// </summary>
        private TwoFactorLicense()
        {
            this.IsValid = false;
            Software = "";
            InstallDate = DateTime.MinValue;
            EndOfSupportDate = DateTime.MinValue;
            Type = LicenseType.Trial;
            RemainingDays = 0;
            Days = 0;
            Users = 1;
            SerialNumber = "ERROR";
        }

        public static TwoFactorLicense Current
        {
            get
            {
                if (_current == null)
                {
                    _current = Load();
                }
                return _current;
            }
        }

        public bool GetIsCurrentlyValid()
        {
            // && binds tighter than ||, so RemainingDays only matters for trials. A trial with 0
            // days gives false, while a permanent license with 0 days gives true.
            return IsValid && (Type == LicenseType.Permanent || Type == LicenseType.Trial && RemainingDays > 0);
        }

        /// <summary>
        /// Refresh the license state
        /// </summary>
        public static void Refresh()
        {
            log.Debug("Refreshing license...");
            // The next read of Current calls Load, which runs the helper process again.
            _current = null;
        }

        /// <summary>
        /// File.Copy runs outside the try block, so a missing or locked source file throws to the
        /// caller. Also, the helper receives no file name, only the svcbv.bin path and lac.
        /// </summary>
        public static LicenseActivationResult Activate(string fileName)
        {
            //Copy fileName to licenseVP.tmp
            File.Copy(fileName, "licenseVP.tmp", true);
            // Clears the read-only flag so a later overwriting copy or delete does not fail.
            ResetFileAttributes("licenseVP.tmp");

            //Use svcr to do the activation
            LicenseActivationResult result;
            try
            {
                Process getLicense = new Process();
                getLicense.StartInfo.UseShellExecute = false;
                getLicense.StartInfo.RedirectStandardOutput = true;
                getLicense.StartInfo.FileName = Path.Combine(Product.UserDesktopFilesPath, "svcr.exe");
                getLicense.StartInfo.Arguments = "\"" + (Path.Combine(Product.UserDesktopFilesPath, "svcbv.bin")) + "\" lac";
                getLicense.Start();
                // Standard output is read to the end before WaitForExit, so the helper cannot
                // block on a full output buffer.
                string output = getLicense.StandardOutput.ReadToEnd();
                getLicense.WaitForExit();
                // The whole output must equal S or FTMT exactly. Any other text, including
                // trailing whitespace, counts as an invalid file.
                if (output == "S")
                {
                    result = LicenseActivationResult.Success;
                }
                else if (output == "FTMT")
                {
                    result = LicenseActivationResult.FailureTooManyTrials;
                }
                else
                {
                    result = LicenseActivationResult.FailureInvalidFile;
                }
            }
            catch
            {
                // A failure to start the helper is reported as an invalid file, not as an
                // exception.
                result = LicenseActivationResult.FailureInvalidFile;
            }

            // The temporary copy is removed whether activation succeeded or not.
            if (File.Exists("licenseVP.tmp"))
            {
                ResetFileAttributes("licenseVP.tmp");
                File.Delete("licenseVP.tmp");
            }
            ResetFileAttributes("licenseVP.lic");
            return result;
        }

        /// <summary>
        /// Never throws from the helper or parsing steps. Any failure there gives a license with
        /// IsValid false.
        /// </summary>
        private static TwoFactorLicense Load()
        {
            log.Debug("Loading VPrinter license...");
            TwoFactorLicense result = new TwoFactorLicense();
            ResetFileAttributes("licenseVP.lic");

            //Use SVCR to process the license
            try
            {
                Process getLicense = new Process();
                getLicense.StartInfo.UseShellExecute = false;
                getLicense.StartInfo.RedirectStandardOutput = true;
                getLicense.StartInfo.FileName = Path.Combine(Product.UserDesktopFilesPath, "svcr.exe");
                getLicense.StartInfo.Arguments = "\"" + (Path.Combine(Product.UserDesktopFilesPath, "svcbv.bin")) + "\" lge";
                getLicense.Start();
                string output = getLicense.StandardOutput.ReadToEnd();
                // The 15-second wait comes after ReadToEnd, which has already waited for the
                // output stream to close.
                getLicense.WaitForExit(15000);
                XmlDocument myXML = new XmlDocument();
                myXML.LoadXml(output);
                // Only the children of the first node are read. Unknown tags are ignored, and a
                // repeated tag overwrites the earlier value.
                foreach (XmlNode obj in myXML.FirstChild.ChildNodes)
                {
                    switch (obj.Name)
                    {
                        case "v":
                            result.IsValid = obj.InnerText == "1";
                            break;
                        case "s":
                            result.Software = obj.InnerText;
                            break;
                        case "i":
                            // The value counts days from 1 January 2000, so 10 gives ten days past
                            // that base.
                            result.InstallDate = new DateTime(2000, 1, 1, 0, 0, 0).AddDays(Convert.ToInt32(obj.InnerText));
                            break;
                        case "m":
                            result.EndOfSupportDate = new DateTime(2000, 1, 1, 0, 0, 0).AddDays(Convert.ToInt32(obj.InnerText));
                            break;
                        case "t":
                            // Any text other than permanent, including an empty value, gives
                            // Trial.
                            result.Type = obj.InnerText == "permanent" ? LicenseType.Permanent : LicenseType.Trial;
                            break;
                        case "r":
                            result.RemainingDays = Convert.ToInt32(obj.InnerText);
                            break;
                        case "d":
                            result.Days = Convert.ToInt32(obj.InnerText);
                            break;
                        case "u":
                            result.Users = Convert.ToInt32(obj.InnerText);
                            break;
                        case "p":
                            result.SerialNumber = obj.InnerText;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
                // Fields parsed before the failure keep their values, and only IsValid is forced
                // to false.
                result.IsValid = false;
            }

            return result;
        }

        /// <summary>
        /// Does nothing for an empty name or a file that does not exist.
        /// </summary>
        private static void ResetFileAttributes(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return;

            if (File.Exists(fileName))
            {
                FileAttributes fattr = File.GetAttributes(fileName);
                if ((fattr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fattr = RemoveAttribute(fattr, FileAttributes.ReadOnly);
                }
                if ((fattr & FileAttributes.System) == FileAttributes.System)
                {
                    fattr = RemoveAttribute(fattr, FileAttributes.System);
                }
                if ((fattr & FileAttributes.Normal) != FileAttributes.Normal)
                {
                    fattr = AddAttribute(fattr, FileAttributes.Normal);
                }
                File.SetAttributes(fileName, fattr);
            }
        }
        private static FileAttributes AddAttribute(FileAttributes attributes, FileAttributes attributesToAdd)
        {
            return attributes & attributesToAdd;
        }
        /// <summary>
        /// Clears only the given bits. For example, ReadOnly|Archive with ReadOnly removed leaves
        /// Archive.
        /// </summary>
        private static FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attributesToRemove)
        {
            return attributes & ~attributesToRemove;
        }
    }
}
