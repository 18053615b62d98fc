using IniParser.Model;

namespace TwoFactor.Common
{
	/// <summary>
	/// The two-factor settings kept in settings.ini: whether 2FA is on, the issuer and number of
	/// digits of the codes, and the SMS gateway (Twilio) account. An instance is a snapshot of the
	/// defaults merged with the file at construction time.
	/// </summary>
	internal class TwoFactorSettings
	{
		internal static readonly string DefaultIssuer = Product.BrandName;
		internal const int DefaultDigits = 6;
		internal const string DefaultTwilioMessageTemplate = "%ISSUER%: your verification code is %CODE%";
		internal const string DefaultTwilioApiUrl = "https://api.twilio.com";

		private const string Section = "Global";
		private static readonly SettingsFile file = new SettingsFile("settings.ini", "6F1E2D0C-3B4A-4F5E-8D7C-9A0B1C2D3E4F");

		private readonly IniData values;

		internal TwoFactorSettings()
		{
			values = file.Read(GetDefaultData());
		}

		internal bool IsEnabled()
		{
			return "yes".Equals(values[Section]["Enabled"]);
		}

		internal static void Enable()
		{
			file.Update(GetDefaultData(), data => data[Section]["Enabled"] = "yes");
		}

		internal static void Disable()
		{
			file.Update(GetDefaultData(), data => data[Section]["Enabled"] = "no");
		}

		/// <summary>
		/// An empty issuer falls back to the default one.
		/// </summary>
		internal string GetIssuer()
		{
			string issuer = values[Section]["Issuer"];
			return string.IsNullOrEmpty(issuer) ? DefaultIssuer : issuer;
		}

		/// <summary>
		/// A value that is not a positive number falls back to 6 digits.
		/// </summary>
		internal int GetDigits()
		{
			int digits;
			return int.TryParse(values[Section]["Digits"], out digits) && digits > 0 ? digits : DefaultDigits;
		}

		/// <summary>
		/// The SMS gateway account. Its auth token is kept encrypted with the password, as the
		/// secrets are; one that does not decrypt with it reads as empty.
		/// </summary>
		internal TwilioConfiguration GetTwilioConfiguration(string password)
		{
			string authToken;
			if (!TwoFactorSecrets.TryDecrypt(values[Section]["TwilioAuthToken"], password, out authToken))
			{
				authToken = "";
			}
			return new TwilioConfiguration
			{
				AccountId = values[Section]["TwilioAccountId"],
				AuthToken = authToken,
				PhoneNumber = values[Section]["TwilioPhoneNumber"],
				MessageTemplate = values[Section]["TwilioMessageTemplate"],
				ApiUrl = values[Section]["TwilioApiUrl"]
			};
		}

		private static IniData GetDefaultData()
		{
			IniData iniData = new IniData();
			iniData.Sections.AddSection(Section);
			iniData[Section].AddKey("Enabled", "no");
			iniData[Section].AddKey("Issuer", DefaultIssuer);
			iniData[Section].AddKey("Digits", DefaultDigits.ToString());
			iniData[Section].AddKey("TwilioAccountId", "");
			iniData[Section].AddKey("TwilioAuthToken", "");
			iniData[Section].AddKey("TwilioPhoneNumber", "");
			iniData[Section].AddKey("TwilioMessageTemplate", DefaultTwilioMessageTemplate);
			iniData[Section].AddKey("TwilioApiUrl", DefaultTwilioApiUrl);
			return iniData;
		}
	}
}
