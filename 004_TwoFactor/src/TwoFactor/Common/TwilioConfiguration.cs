using System.Text.RegularExpressions;

namespace TwoFactor.Common
{
	/// <summary>
	/// The SMS gateway (Twilio) account that sends codes: its account SID, auth token and sending
	/// number, the message template (%CODE% and %ISSUER% are replaced) and the address of its REST
	/// API.
	/// </summary>
	internal class TwilioConfiguration
	{
		internal string AccountId { get; set; } = "";

		internal string AuthToken { get; set; } = "";

		internal string PhoneNumber { get; set; } = "";

		internal string MessageTemplate { get; set; } = "";

		/// <summary>
		/// Base address of the REST API, https://api.twilio.com unless set otherwise.
		/// </summary>
		internal string ApiUrl { get; set; } = "";

		/// <summary>
		/// An account SID: "AC" and 32 hexadecimal digits.
		/// </summary>
		internal bool IsValidAccountId => AccountId != null && Regex.IsMatch(AccountId, "^AC[0-9a-fA-F]{32}$");

		/// <summary>
		/// An auth token: 32 hexadecimal digits.
		/// </summary>
		internal bool IsValidAuthToken => AuthToken != null && Regex.IsMatch(AuthToken, "^[0-9a-fA-F]{32}$");

		internal bool IsValidPhoneNumber => IsValidInternationalPhoneNumber(PhoneNumber);

		/// <summary>
		/// An E.164 number: "+", then up to 15 digits, the first not 0 (e.g. +14155552671).
		/// </summary>
		internal static bool IsValidInternationalPhoneNumber(string phoneNumber)
		{
			return phoneNumber != null && Regex.IsMatch(phoneNumber, @"^\+[1-9][0-9]{1,14}$");
		}
	}
}
