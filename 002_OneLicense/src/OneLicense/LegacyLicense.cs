/*
 * Reads an existing license stored as an INI file and turns it into name/value pairs. The
 * constructor validates its inputs, finds the model's license file, resets its attributes and
 * loads it through IniFileReader, and GetValues then builds the collection from the loaded
 * properties. The "Remote" model takes a richer path. It maps edition flags to a single edition
 * name and reads an optional support end, a registry value, a separate two-factor license file and
 * a nearby support.lic through LegacySupport, and GetValues merges all of these. Other models keep
 * only the four basic License keys.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using Microsoft.Win32;

namespace OneLicense
{
    /// <summary>
    /// Legacy license information
    /// </summary>
    internal class LegacyLicense
    {
        /// <summary>
        /// Gets or sets model
        /// </summary>
        internal string Model { get; set; } = "";

        /// <summary>
        /// Gets or sets product name
        /// </summary>
        internal string ProductName { get; set; } = "";

        /// <summary>
        /// Gets or sets version
        /// </summary>
        internal string Version { get; set; } = "";

        /// <summary>
        /// Gets or sets extended support
        /// </summary>
        internal LegacySupport ExtendedSupport { get; set; }

        /// <summary>
        /// Gets or sets flexi cloud key
        /// </summary>
        internal string FlexiCloudKey { get; set; } = "";

        /// <summary>
        /// Gets or sets license id
        /// </summary>
        internal string LicenseId { get; set; } = "";

        /// <summary>
        /// Gets or sets product id
        /// </summary>
        internal string ProductId { get; set; } = "";

        /// <summary>
        /// Gets or sets users
        /// </summary>
        internal string Users { get; set; } = "";

        /// <summary>
        /// Gets or sets edition
        /// </summary>
        internal string Edition { get; set; } = "";

        /// <summary>
        /// Gets or sets support end date
        /// </summary>
        internal string SupportEnd { get; set; } = "";

        /// <summary>
        /// Gets or sets 2FA license id
        /// </summary>
        internal string TwoFactorLicenseId { get; set; } = "";

        /// <summary>
        /// Gets or sets 2FA product id
        /// </summary>
        internal string TwoFactorProductId { get; set; } = "";

        /// <summary>
        /// Gets or sets license type
        /// </summary>
        internal string Type { get; set; } = "";

        /// <summary>
        /// Throws ArgumentException for an invalid model or an empty product name or version.
        /// Throws FileNotFoundException when the model's license file is absent. Nothing is loaded
        /// in any of these cases.
        /// </summary>
        internal LegacyLicense(string model, string productName, string version)
        {
            if (!LicenseConfiguration.IsModelValid(model))
            {
                throw new ArgumentException("invalid model: " + model);
            }

            if (string.IsNullOrEmpty(productName))
            {
                throw new ArgumentException("product name is null or empty");
            }

            if (string.IsNullOrEmpty(version))
            {
                throw new ArgumentException("version is null or empty");
            }

            Model = model;
            ProductName = productName;
            Version = version;

            string licenseFilePath = LicenseConfiguration.GetLicenseFilePath(model);
            if (!File.Exists(licenseFilePath))
            {
                throw new FileNotFoundException("Failed to find legacy license file: " + licenseFilePath);
            }

            // Resets the attributes to Normal, which clears flags such as read-only or hidden,
            // before the file is parsed.
            File.SetAttributes(licenseFilePath, FileAttributes.Normal);
            Load(licenseFilePath);

            if ("Remote".Equals(model))
            {
                // Load legacy extended support data
                string supportFilePath = Path.Combine(Path.GetDirectoryName(licenseFilePath), "support.lic");
                // LegacySupport leaves its fields empty when support.lic does not exist, so a
                // missing support file is not an error here.
                ExtendedSupport = new LegacySupport(supportFilePath);
            }
        }

        /// <summary>
        /// Always holds LicenseID, ProductID, Users, Version and ProductName. The other keys are
        /// added only for the "Remote" model, and some of them only when non-empty.
        /// </summary>
        internal NameValueCollection GetValues()
        {
            var values = new NameValueCollection
            {
                ["LicenseID"] = LicenseId,
                ["ProductID"] = ProductId,
                ["Users"] = Users,
                ["Version"] = Version,
                ["ProductName"] = ProductName,
            };

            if ("Remote".Equals(Model))
            {
                values.Add("Edition", Edition);
                DateTime supportEnd;
                // The extended support date counts only if it is present and parses as yyyy/MM/dd
                // in the invariant culture. Otherwise the license file's own SupportEnd is used as
                // it is.
                if (ExtendedSupport != null && !string.IsNullOrEmpty(ExtendedSupport.End) && DateTime.TryParseExact(ExtendedSupport.End, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out supportEnd))
                {
                    DateTime otherDate;
                    // Because && binds tighter than ||, the extended date wins when the file has
                    // no SupportEnd, or when the file's date parses and is strictly earlier. A
                    // file date that is unparseable, equal or later keeps SupportEnd. For example,
                    // extended support ending one year after the file's date yields the extended
                    // date.
                    if (string.IsNullOrEmpty(SupportEnd) || DateTime.TryParseExact(SupportEnd, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out otherDate) && DateTime.Compare(supportEnd, otherDate) > 0)
                    {
                        values.Add("SupportEnd", ExtendedSupport.End);
                    }
                    else
                    {
                        values.Add("SupportEnd", SupportEnd);
                    }
                }
                else
                {
                    values.Add("SupportEnd", SupportEnd);
                }

                // The two-factor IDs are set in Load only from a permanent two-factor license, so
                // they are left out otherwise.
                if (!string.IsNullOrEmpty(TwoFactorLicenseId))
                {
                    values.Add("2FALicenseID", TwoFactorLicenseId);
                }
            
                if (!string.IsNullOrEmpty(TwoFactorProductId))
                {
                    values.Add("2FAProductID", TwoFactorProductId);
                }

                if (!string.IsNullOrEmpty(FlexiCloudKey))
                {
                    values.Add("FlexiCloudKey", FlexiCloudKey);
                }
            }

            return values;
        }

        /// <summary>
        /// Fills the properties from the INI file. For "Remote" it also reads the registry and the
        /// two-factor license file each time an instance is built.
        /// </summary>
        private void Load(string licenseFilePath)
        {
            IniFileReader reader = new IniFileReader(licenseFilePath);
            if ("Remote".Equals(Model))
            {
                ProductId = reader.Get("License", "ProductID");
                LicenseId = reader.Get("License", "LicenseID");
                Type = reader.Get("License", "Type");
                Users = reader.Get("License", "Users");
                // Passes "" as the default value; GetValues adds FlexiCloudKey only when the
                // result is non-empty.
                FlexiCloudKey = (string)LicenseUtils.GetRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\JWTS", "flexlmvk", "");

                string corp = reader.Get("Editions", "Corporate");
                string mobile = reader.Get("Editions", "Mobile");
                string secureWeb = reader.Get("Editions", "SecureWeb");
                string webAccess = reader.Get("Editions", "WebAccess");
                string printer = reader.Get("Editions", "Printer");
                // Edition flags are checked in priority order. Corporate gives Enterprise; failing
                // that, any of Mobile, SecureWeb or WebAccess gives MobileWeb; failing that,
                // Printer gives Printer. With none set to "1" the edition is System. For example,
                // Mobile=1 together with Printer=1 yields MobileWeb.
                if ("1".Equals(corp))
                {
                    Edition = "Enterprise";
                }
                else if ("1".Equals(mobile) || "1".Equals(secureWeb) || "1".Equals(webAccess))
                {
                    Edition = "MobileWeb";
                }
                else  if ("1".Equals(printer))
                {
                    Edition = "Printer";
                }
                else 
                {
                    Edition = "System";
                }

                // End is optional in the Support section, so IsDefined guards the read and
                // SupportEnd stays empty when it is missing.
                if (reader.IsDefined("Support","End"))
                {
                    SupportEnd = reader.Get("Support", "End");
                }

                string twofaFilePath = LicenseConfiguration.GetLicenseFilePath("TwoFA");
                if (File.Exists(twofaFilePath))
                {
                    IniFileReader reader2 = new IniFileReader(twofaFilePath);
                    // Only a two-factor license whose Type is exactly "permanent" contributes IDs;
                    // any other type leaves both two-factor properties empty.
                    if ("permanent".Equals(reader2.Get("License", "Type")))
                    {
                        TwoFactorProductId = reader2.Get("License", "ProductID");
                        TwoFactorLicenseId = reader2.Get("License", "LicenseID");
                    }
                }
            }
            else
            {
                ProductId = reader.Get("License", "ProductID");
                LicenseId = reader.Get("License", "LicenseID");
                Type = reader.Get("License", "Type");
                Users = reader.Get("License", "Users");
            }
        }
        
    }
}
