/*
 * Turns license state into translated text for the admin UI. One method reads the shared current
 * license: its status and, for a valid license, whether it covers this product, the trial days
 * left and the user count. The other method maps a single activation result to a message. Both
 * only look up translation keys and fill placeholders; neither changes the license.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OneLicense;
using VirtualPrinter.Admin.Helpers;
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
    internal static class LicenseTranslations
    {
        #region Internal Methods

        /// <summary>
        /// Builds the status line from UnifiedLicense.Current, so a caller that needs the latest
        /// state should refresh the license first.
        /// </summary>
        internal static string GetStatusText()
        {
            string licenseStatusText = "";
            switch (UnifiedLicense.Current.Status)
            {
                case LicenseStatus.Valid:

                    // A valid license that does not list the current model is reported as a
                    // license for the wrong software, not as valid.
                    if (!UnifiedLicense.Current.Products.ContainsKey(UnifiedLicense.Current.Model))
                    {
                        licenseStatusText = Lang.Translate("V14", "FailureWrongSoftware");
                        break;
                    }
                    if (UnifiedLicense.Current.GetIsTrial())
                    {
                        licenseStatusText = Lang.Translate("virtualprinter", "LicenseTrial").Replace("%DAYS%", UnifiedLicense.Current.GetTrialRemainingDays().ToString());
                    }
                    else
                    {
                        licenseStatusText = Lang.Translate("virtualprinter", "LicenseActivated");
                        int users = UnifiedLicense.Current.GetUsers();
                        // Fifty or more users get the second text, which carries no count; below
                        // fifty the count is filled in. For example, 10 users replaces
                        // %NUMBEROFUSERS% with 10, while 50 users gives the second text.
                        if (users > 49)
                        {
                            licenseStatusText += " " + Lang.Translate("V12", "lic2");
                        }
                        else
                        {
                            licenseStatusText += " " + Lang.Translate("V12", "lic1").Replace("%NUMBEROFUSERS%", users.ToString());
                        }
                    }

                    break;

                case LicenseStatus.FailureWrongFileType:
                    licenseStatusText = Lang.Translate("V14", "FailureWrongFileType");
                    break;

                case LicenseStatus.FailureReadingFile:

                    // An existing file that cannot be read is reported as a plain read failure.
                    // When there is no file at all, the last recorded license service response for
                    // this product picks the text.
                    if (File.Exists(UnifiedLicense.Current.LicenseFilePath))
                    {
                        licenseStatusText = Lang.Translate("V14", "FailureReadingFile");
                    }
                    else
                    {
                        string apiResult = LicenseApiResponse.Get("VPrinter");
                        switch (apiResult)
                        {
                            case "LI-TR-TOO-MANY-TRIALS":
                                licenseStatusText = Lang.Translate("virtualprinter", "TooManyTrialLicenses");
                                break;
                            case "LI-CK-UNKNOWN-HARDWARE-HASH":
                                licenseStatusText = Lang.Translate("V14", "FailureInvalidHardware");
                                break;
                            default:
                                licenseStatusText = Lang.Translate("V14", "FailureReadingFile");
                                break;
                        }
                        // Any non-empty response code is appended in brackets, including the two
                        // mapped ones. For example, the too-many-trials code gives that message
                        // followed by the code itself in parentheses.
                        if (!string.IsNullOrEmpty(apiResult))
                        {
                            licenseStatusText += " (" + apiResult + ")";
                        }
                    }

                    break;

                case LicenseStatus.FailureInvalidSignature:
                    licenseStatusText = Lang.Translate("V14", "FailureInvalidSignature");
                    break;

                case LicenseStatus.FailureInvalidHardware:
                    licenseStatusText = Lang.Translate("V14", "FailureInvalidHardware");
                    break;

                case LicenseStatus.FailureRegistryCorrupted:
                    licenseStatusText = Lang.Translate("V14", "FailureRegistryCorrupted");
                    break;

                default:
                    licenseStatusText = Lang.Translate("virtualprinter", "LicenseInvalid");
                    break;
            }
            return licenseStatusText;
        }

        /// <summary>
        /// Maps one activation result to a message; any value not listed falls to the generic
        /// invalid-license text. The too-many-trials case adds a purchase prompt on a second line,
        /// joined by CRLF.
        /// </summary>
        internal static string GetActivationFailureText(ActivationResult result)
        {
            switch (result)
            {
                case ActivationResult.FailureWrongFileType:
                    return Lang.Translate("V14", "FailureWrongFileType");

                case ActivationResult.FailureReadingFile:
                    return Lang.Translate("V14", "FailureReadingFile");

                case ActivationResult.FailureInvalidSignature:
                    return Lang.Translate("V14", "FailureInvalidSignature");

                case ActivationResult.FailureInvalidHardware:
                    return Lang.Translate("V14", "FailureInvalidHardware");

                case ActivationResult.FailureWrongSoftware:
                    return Lang.Translate("V14", "FailureWrongSoftware");

                case ActivationResult.FailureTooManyTrials:
                    return Lang.Translate("virtualprinter", "TooManyTrialLicenses") + "\r\n" + Lang.Translate("virtualprinter", "PurchaseLicense");

                case ActivationResult.FailureTrialAlreadyActivated:
                    return Lang.Translate("virtualprinter", "TrialLicenseExpired");

                default:
                    return Lang.Translate("virtualprinter", "InvalidLicenseFile");
            }
        }

        #endregion Internal Methods
    }
}
