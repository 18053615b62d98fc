namespace OneLicense
{
    /// <summary>
    /// The texts the activation dialogs show. The English defaults stand when a caller sets none.
    /// </summary>
    internal class LicenseActivationTranslations
    {
        internal string Title { get; set; } = "License Activation";

        internal string CopyUrl { get; set; } = "Copy activation URL";

        internal string ActivateLicense { get; set; } = "Activate your license";

        internal string ActivationSuccess { get; set; } = "License retrieved successfully";

        internal string HelpOfflineActivation { get; set; } = "When you activated your software from the customer portal, a license file named 'license.ini' has been created for you. Please select this 'license.ini' file to complete the software activation";

        internal string LocateLicenseFile { get; set; } = "Please locate your license.ini file";
    }
}
