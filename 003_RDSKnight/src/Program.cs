using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RDS_Knight
{
    static class Program
    {
        /// <summary>
        /// Opens one dialog: Settings and License by default, /securitymodes the security levels,
        /// /homeland the Homeland access protection.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // RDS-Knight's files (settings, languages, licence) are in its own folder.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            switch (args.Length > 0 ? args[0] : "")
            {
                case "/securitymodes":
                    Application.Run(new SecurityModesForm());
                    break;
                case "/homeland":
                    Application.Run(new HomelandAccessProtectionForm());
                    break;
                default:
                    Application.Run(new SettingsAndLicenseForm());
                    break;
            }
        }
    }
}
