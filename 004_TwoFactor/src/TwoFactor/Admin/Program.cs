/*
 * Starts the administrator tool: logs how it was launched, then either handles a command-line call
 * and exits or, with no arguments, opens the main form.
 */
using log4net;
using OneLicense;
using System;
using System.IO;
using System.Windows.Forms;

namespace TwoFactor.Admin
{
    /// <summary>
    /// Entry point for the Administrator tool.
    /// </summary>
    internal static class Program
    {

        private static readonly ILog log = LogManager.GetLogger("Program");

        /// <summary>
        /// The main entry point for the application.
        /// </summary>

        [STAThread]
        static void Main(string[] args)
        {

            log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));

            if (args.Length == 0)
            {
                log.Debug("Application executed with no argument");
            } else
            {
                log.Debug("Application executed with arguments: " + string.Join(" ", args));
            }
            
            if (args.Length >0)
            {
                // Only "/activate" followed by at least one more argument triggers the license
                // query; that second argument is never read and the result is discarded.
                if ((args[0] == "/activate") && (args.Length > 1))
                {
                    UnifiedLicense.GetIsEnabled(LicenseModel.TwoFA);
                }
                // Any arguments, recognized or not, end the process here with exit code 0.
                Environment.Exit(0);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
