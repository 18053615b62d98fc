using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using IniParser.Model;

namespace TwoFactor.Common
{
	/// <summary>
	/// The members' secret keys, kept in secrets.ini by domain name, each encrypted with a
	/// password. The encryption is OpenSSL's "enc -aes-256-cbc -pbkdf2" format: "Salted__", an
	/// 8-byte salt and the AES-256-CBC ciphertext, in Base64, with key and IV drawn from the
	/// password by PBKDF2 (HMAC-SHA256, 10000 iterations).
	/// </summary>
	internal class TwoFactorSecrets
	{
		private const string Section = "Secrets";
		private const int Iterations = 10000;
		private static readonly byte[] Magic = Encoding.ASCII.GetBytes("Salted__");
		private static readonly SettingsFile file = new SettingsFile("secrets.ini", "5A4B3C2D-1E0F-4A9B-8C7D-6E5F4A3B2C1D");

		private readonly IniData values;

		internal TwoFactorSecrets()
		{
			values = file.Read(GetDefaultData());
		}

		/// <summary>
		/// False when the member has no secret, or when it does not decrypt with the password.
		/// </summary>
		internal bool TryGetSecret(string domainName, string password, out string secret)
		{
			return TryDecrypt(values[Section][domainName], password, out secret);
		}

		internal static void SetSecret(string domainName, string password, string secret)
		{
			file.Update(GetDefaultData(), data => data[Section][domainName] = Encrypt(secret, password));
		}

		internal static void RemoveSecret(string domainName)
		{
			file.Update(GetDefaultData(), data => data[Section].RemoveKey(domainName));
		}

		internal static string Encrypt(string text, string password)
		{
			byte[] salt = new byte[8];
			using (var random = RandomNumberGenerator.Create())
			{
				random.GetBytes(salt);
			}
			using (Aes aes = CreateAes(password, salt))
			using (ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				byte[] plain = Encoding.UTF8.GetBytes(text);
				byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
				return Convert.ToBase64String(Magic.Concat(salt).Concat(cipher).ToArray());
			}
		}

		internal static bool TryDecrypt(string encrypted, string password, out string text)
		{
			text = null;
			try
			{
				byte[] data = Convert.FromBase64String(encrypted);
				if (data.Length < 32 || !data.Take(8).SequenceEqual(Magic))
				{
					return false;
				}
				using (Aes aes = CreateAes(password, data.Skip(8).Take(8).ToArray()))
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					text = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
					return true;
				}
			}
			catch (Exception)
			{
				// Missing, malformed, or encrypted with another password.
				return false;
			}
		}

		private static Aes CreateAes(string password, byte[] salt)
		{
			using (var derive = new Rfc2898DeriveBytes(password, salt, Iterations, HashAlgorithmName.SHA256))
			{
				Aes aes = Aes.Create();
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.PKCS7;
				aes.Key = derive.GetBytes(32);
				aes.IV = derive.GetBytes(16);
				return aes;
			}
		}

		private static IniData GetDefaultData()
		{
			IniData iniData = new IniData();
			iniData.Sections.AddSection(Section);
			return iniData;
		}
	}
}
