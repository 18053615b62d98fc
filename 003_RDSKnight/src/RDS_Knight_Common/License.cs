using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using IniParser;
using IniParser.Model;
using OneLicense;

namespace RDS_Knight_Common
{
    public enum LicenseStatus
    {
        InvalidFile,
        Trial,
        License
    }

    public enum LicenseType
    {
        Trial,
        Permanent
    }

    public enum LicenseActivationResult
    {
        Succeeded,
        InvalidFile,
        TooManyTrialsActivated
    }

    /// <summary>
    /// RDS-Knight's licence: the legacy licence file of the Security model (license.lic), as
    /// OneLicense's LegacyLicense reads it, valid only when its signature verifies.
    /// </summary>
    public class License
    {
        /// <summary>
        /// InvalidFile also when there is no licence file.
        /// </summary>
        public LicenseStatus Status { get; private set; } = LicenseStatus.InvalidFile;

        public LicenseType Type { get; private set; } = LicenseType.Trial;

        public string SerialNumber { get; private set; } = "";

        /// <summary>
        /// Days left of a trial licence. The legacy licence file carries no end date.
        /// </summary>
        public int RemainingDays { get; private set; }

        /// <summary>
        /// From support.lic beside the licence; DateTime.MinValue without one.
        /// </summary>
        public DateTime EndOfSupportDate { get; private set; } = DateTime.MinValue;

        public bool IsSecurityEssentialsEdition { get; private set; }

        public bool IsValid => Status == LicenseStatus.License || Status == LicenseStatus.Trial;

        private License()
        {
        }

        public static License Load()
        {
            var license = new License();
            string fileName = LicenseConfiguration.GetLicenseFilePath(LicenseModel.Security);
            if (!File.Exists(fileName))
            {
                return license;
            }
            try
            {
                var legacy = new LegacyLicense(LicenseModel.Security, "RDS-Knight", GetVersion());
                license.SerialNumber = legacy.LicenseId;
                license.Type = "permanent".Equals(legacy.Type, StringComparison.OrdinalIgnoreCase) ? LicenseType.Permanent : LicenseType.Trial;
                IniData data = ReadFile(fileName);
                license.IsSecurityEssentialsEdition = LicenseEdition.Security.Essentials.Equals(data[LegacyRenleNorSection.Software]?[LegacyRenleNorKey.Type]);
                DateTime end;
                if (DateTime.TryParseExact(new LegacySupport(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), "support.lic")).End, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out end))
                {
                    license.EndOfSupportDate = end;
                }
                if (IsSigned(fileName, data))
                {
                    license.Status = license.Type == LicenseType.Permanent ? LicenseStatus.License : LicenseStatus.Trial;
                }
            }
            catch (Exception e)
            {
                // A file that cannot be read is not valid.
                Logger.Error(e);
            }
            return license;
        }

        /// <summary>
        /// Checks a licence file and, when it is valid, makes it RDS-Knight's licence.
        /// </summary>
        public static LicenseActivationResult Activate(string fileName)
        {
            try
            {
                IniData data = ReadFile(fileName);
                if (data[LegacyRenleNorSection.License]?[LegacyRenleNorKey.LicenseId] == null || !IsSigned(fileName, data))
                {
                    return LicenseActivationResult.InvalidFile;
                }
                File.Copy(fileName, LicenseConfiguration.GetLicenseFilePath(LicenseModel.Security), true);
                return LicenseActivationResult.Succeeded;
            }
            catch (Exception)
            {
                return LicenseActivationResult.InvalidFile;
            }
        }

        /// <summary>
        /// The signature signs the file's text without the signature itself.
        /// </summary>
        private static bool IsSigned(string fileName, IniData data)
        {
            string signature = data[LegacyRenleNorSection.Signature]?[LegacyRenleNorKey.Signature];
            if (string.IsNullOrEmpty(signature))
            {
                return false;
            }
            return Cryptography.Verify(signature, File.ReadAllText(fileName, Encoding.UTF8).Replace(signature, ""));
        }

        private static IniData ReadFile(string fileName)
        {
            return new FileIniDataParser().ReadFile(fileName, Encoding.UTF8);
        }

        private static string GetVersion()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return version.Major + "." + version.Minor;
        }
    }
}
