using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace TwoFactor.Common
{
	/// <summary>
	/// Sends an SMS through the Twilio REST API: a form post to the account's Messages resource,
	/// authenticated with the account SID and auth token.
	/// </summary>
	internal static class TwilioMessage
	{
		/// <summary>
		/// True when the API accepted the message. Otherwise log holds what went wrong: the API's
		/// answer, or why it could not be reached.
		/// </summary>
		internal static bool TrySendSms(TwilioConfiguration configuration, string to, string body, out string log)
		{
			string url = configuration.ApiUrl.TrimEnd('/') + "/2010-04-01/Accounts/" + Uri.EscapeDataString(configuration.AccountId) + "/Messages.json";
			try
			{
				using (var client = new WebClient())
				{
					string credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(configuration.AccountId + ":" + configuration.AuthToken));
					client.Headers[HttpRequestHeader.Authorization] = "Basic " + credentials;
					byte[] response = client.UploadValues(url, "POST", new NameValueCollection
					{
						["To"] = to,
						["From"] = configuration.PhoneNumber,
						["Body"] = body
					});
					log = Encoding.UTF8.GetString(response);
					return true;
				}
			}
			catch (WebException e)
			{
				log = e.Message;
				if (e.Response != null)
				{
					using (var reader = new StreamReader(e.Response.GetResponseStream()))
					{
						log += Environment.NewLine + reader.ReadToEnd();
					}
				}
			}
			catch (Exception e)
			{
				log = e.Message;
			}
			return false;
		}
	}
}
