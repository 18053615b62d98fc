using System.Security.Cryptography;
using Microsoft.Win32;

using IniParser;
using IniParser.Exceptions;
using IniParser.Model;

namespace OneLicense {
	/// <summary>
	/// Provider names are kept as plain strings, so editing one changes the value that is compared
	/// or recorded.
	/// </summary>
	class CloudProviders {
		internal static string Amazon = "Amazon"; // Amazon Web Services
		internal static string Azure = "Azure"; // Microsoft Azure
		internal static string Google = "Google"; // Google Cloud Platform
		internal static string Oracle = "Oracle"; // Oracle Cloud
		internal static string DigitalOcean = "DigitalOcean"; // Digital Ocean
		internal static string Alibaba = "Alibaba"; // Alibaba Cloud
	}
}
