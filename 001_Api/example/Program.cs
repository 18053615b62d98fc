/*
 * Runs a console demonstration: it prints every catalogue setting with its type details, passes
 * two settings through Validate and prints the verdict or the exception message, then signs a
 * message with a shared key, verifies it, alters its text and verifies again.
 */
using System;
using System.IO;
using System.Reflection;

namespace Api.Example
{
    /// <summary>
    /// Shows the Api library at work: the setting catalogue, validation and signed messages.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            // The language file that translates the choices lies beside the program.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            foreach (Setting setting in Setting.GetAllExisting().Values)
            {
                Console.WriteLine(setting.Name + " (" + setting.GetSettingType() + ") " + setting.GetSettingTypeDetails());
            }

            Validate(new Setting { Name = Setting.SettingFloatingpanelBkgcolor, Value = "0x00f34c", IsConfigured = true });
            Validate(new Setting { Name = Setting.SettingRemoteappclientMode, Value = "vnc", IsConfigured = true });

            Server server = new Server { Key = "example-shared-key" };
            SignedMessage message = new SignedMessage("hello");
            message.Sign(server);
            Console.WriteLine("Signed \"" + message.Message + "\" at " + message.Timestamp + ": " + message.Signature);
            Console.WriteLine("Genuine message verifies: " + message.IsSignatureValid(server));
            // Only the text changes here; the check below still uses the signature made for
            // "hello".
            message.Message = "hello!";
            Console.WriteLine("Tampered message verifies: " + message.IsSignatureValid(server));
        }

        static void Validate(Setting setting)
        {
            try
            {
                setting.Validate();
                Console.WriteLine(setting.Name + " = " + setting.Value + ": valid");
            }
            catch (Exception e)
            {
                // Any exception is printed by its message instead of ending Main, so the signing
                // steps still run.
                Console.WriteLine(setting.Name + " = " + setting.Value + ": " + e.Message);
            }
        }
    }
}
