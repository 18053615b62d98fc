using OtpNet;

namespace TwoFactor.Common.TwoFactor
{
	/// <summary>
	/// Time-based one-time codes (RFC 6238, the codes authenticator apps show) for an issuer.
	/// </summary>
	internal class TwoFactorAuth
	{
		internal string Issuer { get; private set; }

		internal int Digits { get; private set; }

		internal TwoFactorAuth(string issuer, int digits)
		{
			Issuer = issuer;
			Digits = digits;
		}

		/// <summary>
		/// A new random secret of the given number of bits, in Base32.
		/// </summary>
		internal string CreateSecret(int bits)
		{
			return Base32Encoding.ToString(KeyGeneration.GenerateRandomKey(bits / 8));
		}

		/// <summary>
		/// The code for the current 30-second step of a Base32 secret.
		/// </summary>
		internal string GetCode(string secret)
		{
			return new Totp(Base32Encoding.ToBytes(secret), totpSize: Digits).ComputeTotp();
		}
	}
}
