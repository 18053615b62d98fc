using System;
using System.Security.Cryptography;
using System.Text;

namespace OneLicense
{
    /// <summary>
    /// Checks license signatures: RSA, PKCS#1 v1.5 over SHA-256 of the UTF-8 content, the
    /// signature in Base64.
    /// </summary>
    internal static class Cryptography
    {
        /// <summary>
        /// The vendor's public key is not part of these sources. In its place stands a 2048-bit
        /// modulus drawn from SHA-512 of a fixed phrase. It has small factors (3, 3 and 211), but
        /// the 2037-bit rest is composite and its factors are unknown, so its full factorisation
        /// is unknown: no private key exists for it and every signature fails.
        /// </summary>
        private static readonly byte[] Modulus = DrawModulus("OneLicense: no private key exists for this modulus");

        private static readonly byte[] Exponent = { 1, 0, 1 };

        internal static bool Verify(string signature, string content)
        {
            try
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(new RSAParameters { Modulus = Modulus, Exponent = Exponent });
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(content), CryptoConfig.MapNameToOID("SHA256"), Convert.FromBase64String(signature));
                }
            }
            catch (Exception e)
            {
                // A signature that is not Base64 or not of the key's length is simply not valid.
                Logger.Error(e);
                return false;
            }
        }

        private static byte[] DrawModulus(string phrase)
        {
            var modulus = new byte[256];
            using (SHA512 sha = SHA512.Create())
            {
                byte[] block = Encoding.UTF8.GetBytes(phrase);
                for (int offset = 0; offset < modulus.Length; offset += 64)
                {
                    block = sha.ComputeHash(block);
                    Array.Copy(block, 0, modulus, offset, 64);
                }
            }
            // Full length and odd, as an RSA modulus is.
            modulus[0] |= 0x80;
            modulus[modulus.Length - 1] |= 1;
            return modulus;
        }
    }
}
