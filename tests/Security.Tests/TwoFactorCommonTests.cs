using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using TwoFactor.Common;
using TwoFactor.Common.TwoFactor;
using Xunit;

namespace Security.Tests
{
    public class TwoFactorCommonTests
    {
        private const string Password = "PLACEHOLDER_PASSWORD";

        public TwoFactorCommonTests()
        {
            if (Directory.Exists(Product.TwoFactorSettingsPath))
            {
                Directory.Delete(Product.TwoFactorSettingsPath, true);
            }
        }

        [Fact]
        public void TheTwoFactorModeIsKeptAsHomeWritesIt()
        {
            var settings = new TwoFactorSettings();
            Assert.False(settings.IsEnabled());
            Assert.Equal((Product.BrandName, 6), (settings.GetIssuer(), settings.GetDigits()));

            // Gateway
            TwoFactorSettings.Enable();
            ControllersSettings.SetRole("Authentication");
            ControllersSettings.SetController("");
            Assert.True(new TwoFactorSettings().IsEnabled());
            Assert.Equal("", new ControllersSettings().GetController());

            // Application server
            ControllersSettings.SetRole("Application");
            ControllersSettings.SetController("https://auth.example/2fa");
            Assert.Equal("https://auth.example/2fa", new ControllersSettings().GetController());
            Assert.True(new TwoFactorSettings().IsEnabled());

            // Disabled
            TwoFactorSettings.Disable();
            ControllersSettings.SetController("");
            Assert.False(new TwoFactorSettings().IsEnabled());
            Assert.Equal("", new ControllersSettings().GetController());
        }

        [Fact]
        public void AMembersLifeReadsBackThroughGetAll()
        {
            new TwoFactorMember(@"HOST\admins", "group", "no", "App", "").Enable();
            var member = new TwoFactorMember(@"HOST\jdoe", "user", "no", "App", "");
            member.Enable();
            member.SetChannel("SMS", "+14155552671");
            member.SetSecret(Password, "JBSWY3DPEHPK3PXP");
            member.Activate();

            var stored = TwoFactorMember.GetAll().Single(m => m.DomainName == @"HOST\jdoe");
            Assert.Equal((true, false, true, "SMS", true, "+14155552671"), (stored.IsUser, stored.IsGroup, stored.IsActivated, stored.ReceiveBy, stored.ReceiveCodeBySMS, stored.PhoneNumber));
            Assert.True(TwoFactorMember.GetAll().Single(m => m.DomainName == @"HOST\admins").IsGroup);
            Assert.True(new TwoFactorSecrets().TryGetSecret(@"HOST\jdoe", Password, out string secret));
            Assert.Equal("JBSWY3DPEHPK3PXP", secret);

            stored.ResetSecret();
            Assert.False(TwoFactorMember.GetAll().Single(m => m.DomainName == @"HOST\jdoe").IsActivated);
            Assert.False(new TwoFactorSecrets().TryGetSecret(@"HOST\jdoe", Password, out secret));

            stored.RemoveSecret();
            stored.Remove();
            Assert.Equal(new[] { @"HOST\admins" }, TwoFactorMember.GetAll().Select(m => m.DomainName));
        }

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

        [Fact]
        public void AnSmsGoesThroughTheGatewayOnlyWithTheAccountsCredentials()
        {
            int port = TestEnvironment.StartStandInServer();
            var configuration = new TwilioConfiguration
            {
                AccountId = TestEnvironment.TwilioAccountId,
                AuthToken = TestEnvironment.TwilioAuthToken,
                PhoneNumber = "+15005550006",
                ApiUrl = "http://127.0.0.1:" + port
            };

            Assert.True(TwilioMessage.TrySendSms(configuration, "+14155552671", "Issuer: your verification code is 123456", out string log));
            Assert.Contains("\"status\": \"queued\"", log);
            Assert.Contains("\"to\": \"+14155552671\", \"from\": \"+15005550006\", \"body\": \"Issuer: your verification code is 123456\"", File.ReadAllLines(TestEnvironment.SentMessagesFile).Last());

            configuration.AuthToken = "ffffffffffffffffffffffffffffffff";
            Assert.False(TwilioMessage.TrySendSms(configuration, "+14155552671", "code", out log));
            Assert.Contains("\"message\": \"Authenticate\"", log);
        }

        [Fact]
        public void TheLegacyLicenseHelperRefusesEveryLicense()
        {
            string helper = Path.Combine(Product.UserDesktopFilesPath, "svcr.exe");
            File.Delete(helper);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "svcr.exe"), helper);
            TwoFactorLicense.Refresh();
            Assert.False(TwoFactorLicense.Current.GetIsCurrentlyValid());

            string file = Path.Combine(Path.GetTempPath(), "license2FA.lic");
            File.WriteAllText(file, "[License]\nType=permanent\n");
            Assert.Equal(LicenseActivationResult.FailureInvalidFile, TwoFactorLicense.Activate(file));
            Assert.False(File.Exists("licenseVP.tmp"));
        }
    }
}
