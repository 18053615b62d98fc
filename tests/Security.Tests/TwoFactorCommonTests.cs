using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using TwoFactor.Common;
using TwoFactor.Common.TwoFactor;
using Xunit;

namespace Security.Tests
{
    public class TwoFactorCommonTests
    {
        private const string Password = "PLACEHOLDER_PASSWORD";

        [Fact]
        public void SecretsOpenOnlyWithTheirPasswordInOpenSslsFormat()
        {
            string encrypted = TwoFactorSecrets.Encrypt("JBSWY3DPEHPK3PXP", Password);
            Assert.True(TwoFactorSecrets.TryDecrypt(encrypted, Password, out string secret));
            Assert.Equal("JBSWY3DPEHPK3PXP", secret);
            Assert.False(TwoFactorSecrets.TryDecrypt(encrypted, "another password", out secret));
            Assert.False(TwoFactorSecrets.TryDecrypt(null, Password, out secret));

            // printf secret-token | openssl enc -aes-256-cbc -pbkdf2 -salt -pass pass:pw -base64 -A
            Assert.True(TwoFactorSecrets.TryDecrypt("U2FsdGVkX1/ucPZquigHijmRNkHpwS0eAlNABcrUUtk=", "pw", out string token));
            Assert.Equal("secret-token", token);
        }

        [Fact]
        public void WithoutAChosenLanguageTheSystemCultureFindsItsLanguageFile()
        {
            string file = Path.Combine(Product.UserDesktopFilesPath, "langch.ini");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            File.WriteAllText(file, "[twofactor]\n");
            try
            {
                ResetLanguages();
                Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
                Assert.Equal("zh-cn", Lang.Current);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
                ResetLanguages();
            }
        }

        /// <summary>
        /// Lang lists the language files once per process.
        /// </summary>
        private static void ResetLanguages()
        {
            typeof(Lang).GetField("_langs", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void CodesAreTheTimeBasedOneTimePasswordsOfRfc6238()
        {
            var auth = new TwoFactorAuth("Issuer", 8);
            Assert.Matches("^[A-Z2-7]{32}$", auth.CreateSecret(160));

            // RFC 6238's SHA-1 key "12345678901234567890", computed here for the current step.
            const string rfcSecret = "GEZDGNBVGY3TQOJQGEZDGNBVGY3TQOJQ";
            long step = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 30;
            string code = auth.GetCode(rfcSecret);
            if (DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 30 != step)
            {
                step++;
                code = auth.GetCode(rfcSecret);
            }
            byte[] counter = BitConverter.GetBytes(step);
            Array.Reverse(counter);
            byte[] hash = new HMACSHA1(System.Text.Encoding.ASCII.GetBytes("12345678901234567890")).ComputeHash(counter);
            int offset = hash[19] & 0x0f;
            int binary = ((hash[offset] & 0x7f) << 24) | (hash[offset + 1] << 16) | (hash[offset + 2] << 8) | hash[offset + 3];
            Assert.Equal((binary % 100000000).ToString("D8"), code);
        }

        [Theory]
        [InlineData("+14155552671", true)]
        [InlineData("14155552671", false)]
        [InlineData("+04155552671", false)]
        [InlineData("+1415555267123456", false)]
        [InlineData("+1 415 555 2671", false)]
        public void PhoneNumbersMustBeInternational(string number, bool valid)
        {
            Assert.Equal(valid, TwilioConfiguration.IsValidInternationalPhoneNumber(number));
        }

        [Fact]
        public void TwilioCredentialsFollowTheAccountSidAndTokenForms()
        {
            var configuration = new TwilioConfiguration { AccountId = TestEnvironment.TwilioAccountId, AuthToken = TestEnvironment.TwilioAuthToken, PhoneNumber = "+15005550006" };
            Assert.True(configuration.IsValidAccountId && configuration.IsValidAuthToken && configuration.IsValidPhoneNumber);
            configuration = new TwilioConfiguration { AccountId = "SK0123456789abcdef0123456789abcdef", AuthToken = "0123456789abcdef", PhoneNumber = "5005550006" };
            Assert.False(configuration.IsValidAccountId || configuration.IsValidAuthToken || configuration.IsValidPhoneNumber);
        }
    }
}
