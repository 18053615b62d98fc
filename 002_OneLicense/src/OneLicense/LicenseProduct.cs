using System;
using System.Globalization;
using IniParser.Model;

namespace OneLicense
{
    /// <summary>
    /// One [Product...] section of a unified license: the section name after the prefix is the
    /// software (e.g. [ProductVPrinter]). A missing or malformed value throws.
    /// </summary>
    internal class LicenseProduct
    {
        internal string Name { get; private set; }

        internal int Users { get; private set; }

        /// <summary>
        /// Length of the trial in days; 0 for a permanent license.
        /// </summary>
        internal int Trial { get; private set; }

        internal LicenseType Type { get; private set; }

        /// <summary>
        /// DateTime.MaxValue when the section sets no expiry date.
        /// </summary>
        internal DateTime Expires { get; private set; }

        internal LicenseProduct(SectionData section)
        {
            Name = section.SectionName.Substring(LicenseSection.ProductPrefix.Length);
            Users = int.Parse(section.Keys[LicenseKey.Users], CultureInfo.InvariantCulture);
            Trial = string.IsNullOrEmpty(section.Keys[LicenseKey.Trial]) ? 0 : int.Parse(section.Keys[LicenseKey.Trial], CultureInfo.InvariantCulture);
            Type = Trial > 0 ? LicenseType.Trial : LicenseType.Permanent;
            Expires = ParseExpires(section);
        }

        internal bool GetIsLicenseExpired()
        {
            return DateTime.Now > Expires;
        }

        /// <summary>
        /// Reads the Expires key, written yyyy-MM-dd; the license is valid through that day.
        /// </summary>
        internal static DateTime ParseExpires(SectionData section)
        {
            string expires = section.Keys[LicenseKey.Expires];
            if (string.IsNullOrEmpty(expires))
            {
                return DateTime.MaxValue;
            }
            return DateTime.ParseExact(expires, "yyyy-MM-dd", CultureInfo.InvariantCulture).AddDays(1).AddTicks(-1);
        }
    }
}
