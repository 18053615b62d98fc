/*
 * Maps a license model name to the file names, API code and install folder for that product. Each
 * switch throws ArgumentException for a name it does not list, and IsModelValid lets callers check
 * a name first. The path methods join the install folder read from the registry with a file name.
 * When no folder is found they return the bare file name, which then resolves against the
 * process's current directory.
 */
using System;
using System.IO;

namespace OneLicense
{
    internal static class LicenseConfiguration
    {
        private const string DefaultLicenseFileName = "license.lic";
        private const string DefaultPortalResponseFileName = "activation-error.txt";

        /// <summary>
        /// Seven models share license.lic, and only TwoFA and VPrinter get their own names. For
        /// example, Security and Remote both give license.lic, while TwoFA gives license2FA.lic.
        /// </summary>
        private static string GetLicenseFileName(string model)
        {
            switch (model)
            {
                case "Remote":
                case "Security":
                case "RSupport":
                case "Monitoring":
                case "Automation":
                case "RWork":
                case "SMonitoring":
                    return DefaultLicenseFileName;
                case "TwoFA":
                    return "license2FA.lic";
                case "VPrinter":
                    return "licenseVP.lic";

                default:
                    throw new ArgumentException("unexpected model name: " + model);
            }
        }

        /// <summary>
        /// Follows the same grouping as the license file names: the seven shared models use
        /// activation-error.txt, and TwoFA and VPrinter get their own files.
        /// </summary>
        private static string GetPortalResponseFileName(string model)
        {
            switch (model)
            {
                case "Remote":
                case "Security":
                case "RSupport":
                case "Monitoring":
                case "Automation":
                case "RWork":
                case "SMonitoring":
                    return DefaultPortalResponseFileName;
                case "TwoFA":
                    return "activation-error-twofa.txt";
                case "VPrinter":
                    return "activation-error-vp.txt";

                default:
                    throw new ArgumentException("unexpected model name: " + model);
            }
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive match against LicenseModel.GetAll, so "remote" fails
        /// while "Remote" passes, and null gives false.
        /// </summary>
        internal static bool IsModelValid(string model)
        {
            return LicenseModel.GetAll().Contains(model);
        }

        /// <summary>
        /// Codes are one to three characters long; for example, TwoFA gives "2FA" and RSupport
        /// gives "RS".
        /// </summary>
        internal static string GetApiCode(string model)
        {
            switch (model)
            {
                case "Remote":
                    return "T";
                case "Security":
                    return "K";
                case "Monitoring":
                    return "G";
                case "TwoFA":
                    return "2FA";
                case "VPrinter":
                    return "V";
                case "RWork":
                    return "W";
                case "RSupport":
                    return "RS";
                case "SMonitoring":
                    return "M";
                case "Automation":
                    return "A";
                default:
                    throw new ArgumentException("unexpected model name: " + model);
            }
        }

        /// <summary>
        /// Remote, TwoFA, RWork and VPrinter share one install path plus the UserDesktop\files
        /// subfolder. Automation reads the same registry value but without the subfolder. The other
        /// models each read their own key.
        /// </summary>
        internal static string GetApplicationRootPath(string model)
        {
            switch (model)
            {
                case "Remote":
                case "TwoFA":
                case "RWork":
                case "VPrinter":
                    var productCode = (string)LicenseUtils.GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River", "installpath", "");
                    // An empty install path is returned as it is, so callers fall back to a bare
                    // file name rather than a UserDesktop\files path relative to the working
                    // directory.
                    if (!string.IsNullOrEmpty(productCode))
                        productCode = Path.Combine(productCode, "UserDesktop\\files");
                    return productCode;
                case "Security":
                    return (string)LicenseUtils.GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\RenleNor\knight", "installpath", "");
                case "Monitoring":
                    return (string)LicenseUtils.GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\RenleNor\ServerGenius", "installpath", "");
                case "RSupport":
                    return (string)LicenseUtils.GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\RemoteSupportServer", "InstallPath", "");
                case "SMonitoring":
                    return (string)LicenseUtils.GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\ServerMonitoring", "InstallPath", "");
                case "Automation":
                    return (string)LicenseUtils.GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River", "installpath", "");
                default:
                    throw new ArgumentException("unexpected model name: " + model);
            }
        }

        internal static string GetLicenseFilePath(string model)
        {
            var filename = GetLicenseFileName(model);
            var path = GetApplicationRootPath(model);
            // For example, TwoFA with install path D:\Prod gives
            // D:\Prod\UserDesktop\files\license2FA.lic. With no registry value it gives just
            // license2FA.lic.
            return !string.IsNullOrEmpty(path) ? Path.Combine(path, filename) : filename;
        }

        internal static string GetPortalResponseFilePath(string model)
        {
            var filename = GetPortalResponseFileName(model);
            var path = GetApplicationRootPath(model);
            return !string.IsNullOrEmpty(path) ? Path.Combine(path, filename) : filename;
        }

        internal static string GetInventoryFilePath(string model)
        {
            var path = GetApplicationRootPath(model);
            // Every model uses the same inventory.ini name; only the folder differs.
            return !string.IsNullOrEmpty(path) ? Path.Combine(path, "inventory.ini") : "inventory.ini";
        }
    }
}
