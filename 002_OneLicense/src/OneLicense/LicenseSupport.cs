using System;
using IniParser.Model;

namespace OneLicense
{
    /// <summary>
    /// One [Support...] section of a unified license: the section name after the prefix is the
    /// software (e.g. [SupportVPrinter]).
    /// </summary>
    internal class LicenseSupport
    {
        internal string Name { get; private set; }

        internal DateTime Expires { get; private set; }

        internal LicenseSupport(SectionData section)
        {
            Name = section.SectionName.Substring(LicenseSection.SupportPrefix.Length);
            Expires = LicenseProduct.ParseExpires(section);
        }

        internal bool GetIsSupportExpired()
        {
            return DateTime.Now > Expires;
        }
    }
}
