using OneLicense;
using TwoFactor.Common;

namespace TwoFactor.Admin.Model
{
  /// <summary>
  /// The status text of the unified licence for two-factor authentication.
  /// </summary>
  internal static class LicenseTranslations
  {
    internal static string GetStatusText()
    {
      UnifiedLicense license = UnifiedLicense.Current;
      if (license.Status != LicenseStatus.Valid)
      {
        // The failure statuses are named as their texts in the V14 section.
        return Lang.Translate("V14", license.Status.ToString());
      }
      if (!license.GetLicenseIsCurrentlyValid(LicenseModel.TwoFA))
      {
        return Lang.Translate("twofactor", "licenseinvalid");
      }
      if (license.GetIsTrial())
      {
        return Lang.Translate("twofactor", "licensetrial").Replace("%DAYS%", license.GetTrialRemainingDays().ToString());
      }
      return Lang.Translate("twofactor", "licenseactivated");
    }
  }
}
