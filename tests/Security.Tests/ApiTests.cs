/*
 * Tests the settings catalogue and signed messages from Api: the catalogue's size and the type
 * details of each setting, the validation rule each setting type applies to a configured value,
 * how an unknown setting name is refused, and how a signed message verifies against a server key
 * and a freshness window.
 */
using System;
using Api;
using Xunit;

namespace Security.Tests
{
    public class ApiTests
    {
        [Fact]
        public void EveryCatalogueSettingHasATypeAndItsChoiceLabelsLineUpWithTheValues()
        {
            var settings = Setting.GetAllExisting();
            // The catalogue is expected to hold exactly 74 settings, so adding or removing one
            // means changing this count.
            Assert.Equal(74, settings.Count);
            foreach (Setting setting in settings.Values)
            {
                // A setting never configured passes validation whatever its value.
                setting.Validate();
                string details = setting.GetSettingTypeDetails();
                if (setting.GetSettingType() == SettingType.Text)
                {
                    // Text settings carry empty details; skipping them matters because
                    // "".Split('#') yields one part and parts[1] below would throw.
                    Assert.Equal("", details);
                    continue;
                }
                // Choice details take the form "values#labels", each half split on '|', and the
                // two halves must pair up by position.
                string[] parts = details.Split('#');
                string[] values = parts[0].Split('|');
                string[] labels = parts[1].Split('|');
                // The message names the setting and its raw details, so a failing entry can be
                // found in the output.
                Assert.True(values.Length == labels.Length, setting.Name + ": " + details);
                // An untranslated key comes back upper-cased with no '|'.
                Assert.DoesNotContain(labels, l => l.Contains("--CHOICES") || l == "YESNO" || l == "NOYES");
            }
            // 21 values pair with 21 labels by position, e.g. "kr" sits under Ukrainian and "ch"
            // under Chinese (Simplified).
            Assert.Equal("uk|fr|gr|du|es|it|pt|pl|ru|kr|hu|cz|us|ch|tw|jp|ko|ar|fa|he|am#English|French|German|Dutch|Spanish|Italian|Portuguese (Brazil)|Polish|Russian|Ukrainian|Hungarian|Czech|English (United States)|Chinese (Simplified)|Chinese (Traditional)|Japanese|Korean|Arabic|Persian|Hebrew|Armenian",
                settings[Setting.SettingAppcontrolLocalisationLang].GetSettingTypeDetails());
            // Each value sits under its own label, whichever comes first.
            Assert.Equal("false|true#No|Yes", settings[Setting.SettingHtml5clientNowarnings].GetSettingTypeDetails());
        }

        /// <summary>
        /// Each row gives a setting, a value and the exact expected error, or null when the value
        /// must pass; the security background colour is refused even for a well-formed 0x00f34c,
        /// with the shorter message.
        /// </summary>
        [Theory]
        [InlineData(Setting.SettingRemoteappclientMode, "rdp", null)]
        [InlineData(Setting.SettingRemoteappclientMode, "RDP", "Please choose one of the listed values")]
        [InlineData(Setting.SettingFloatingpanelBkgcolor, "0x00f34c", null)]
        [InlineData(Setting.SettingFloatingpanelBkgcolor, "00f34c", "Invalid colour: expected 0x followed by six hexadecimal digits, e.g. 0x00f34c")]
        [InlineData(Setting.SettingFloatingpanelTextcolor, "0x00g34c", "Invalid colour: expected 0x followed by six hexadecimal digits, e.g. 0x00f34c")]
        [InlineData(Setting.SettingRemoteappclientPort, "0", null)]
        [InlineData(Setting.SettingRemoteappclientPort, "port", "Invalid number")]
        [InlineData(Setting.SettingRemoteappclientWidth, "-5", "The number must not be negative")]
        [InlineData(Setting.SettingAppcontrolSecurityBackgroundcolor, "0x00f34c", "Invalid colour")]
        [InlineData(Setting.SettingFloatingpanelMessagesMsg1, "any text", null)]
        public void ValidateAppliesTheRuleOfTheSettingType(string name, string value, string error)
        {
            // IsConfigured is set so that the type rule applies at all.
            var setting = new Setting { Name = name, Value = value, IsConfigured = true };
            if (error == null)
            {
                // Success here means only that Validate returns without throwing.
                setting.Validate();
                return;
            }
            // Assert.Throws matches the exact type, so these validation errors must be thrown as
            // plain Exception, not a subclass.
            Assert.Equal(error, Assert.Throws<Exception>(() => setting.Validate()).Message);
        }

        [Fact]
        public void AnUnknownSettingIsRefusedOnlyOnceConfigured()
        {
            var setting = new Setting { Name = "no-such-setting", Value = "x" };
            // Unconfigured, even an unknown name passes validation.
            setting.Validate();
            setting.IsConfigured = true;
            Assert.Equal("Unknown setting", Assert.Throws<Exception>(() => setting.Validate()).Message);
            // Type details throw for an unknown name whether or not it is configured.
            Assert.Throws<Exception>(() => setting.GetSettingTypeDetails());
        }

        [Fact]
        public void ASignedMessageVerifiesOnlyWhenGenuineAndFresh()
        {
            var server = new Server { Key = "shared" };
            var message = new SignedMessage("hello");
            message.Sign(server);
            // Verification uses the same server Key that signed; a different key must fail.
            Assert.True(message.IsSignatureValid(server));
            Assert.False(message.IsSignatureValid(new Server { Key = "other" }));

            // Same timestamp and signature but text changed by one letter's case must fail.
            var tamperedText = new SignedMessage("hello") { Timestamp = message.Timestamp, Signature = message.Signature, Message = "hellO" };
            Assert.False(tamperedText.IsSignatureValid(server));

            // Dropping the signature's first character must fail.
            var tamperedSignature = new SignedMessage("hello") { Timestamp = message.Timestamp, Signature = message.Signature.Substring(1) };
            Assert.False(tamperedSignature.IsSignatureValid(server));

            // The timestamp is 300 seconds old and is signed after being set, so the signature
            // itself is genuine.
            var stale = new SignedMessage("hello") { Timestamp = SignedMessage.GetTimestamp(DateTime.UtcNow.AddSeconds(-300)) };
            stale.Sign(server);
            // Only age refuses it: the default window is under 300 seconds, while the 3600-second
            // window at the next line accepts it.
            Assert.False(stale.IsSignatureValid(server));
            Assert.True(stale.IsSignatureValid(server, 3600));
        }
    }
}
