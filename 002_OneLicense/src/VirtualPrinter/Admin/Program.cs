/*
 * Entry point of the admin tool. With command-line arguments it runs one command and exits without
 * showing a window; the commands are install, update, uninstall, license activation, volume
 * licensing, proxy setup and a license check. With no arguments it opens the main form. The
 * commands work through the shared license object and the printer manager, and refresh the license
 * before steps that read it.
 */
using log4net;
using OneLicense;
using System;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using VirtualPrinter.Admin.Helpers;
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
    static class Program
    {
        private static readonly ILog log = LogManager.GetLogger("Program");

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Sets the working directory to the executable's folder so relative paths resolve
            // there and not wherever the tool was started from. This includes the working
            // directory that is later handed to setup processes.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            // Logging reads the application config file and reloads it whenever the file changes.
            log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));

            // Any argument means command mode. The process exits with code 0 after the command,
            // unless the command exits on its own first, as the check command does.
            if (args.Length > 0)
            {
                ExecuteCommand(args);
                Environment.Exit(0);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new MainForm());
        }

        private static void ExecuteCommand(string[] args)
        {
            log.Debug("Received command: " + string.Join(" ", args));
            // Only the first argument selects the command; later arguments are read only by
            // activate and by the commands that receive the whole array.
            switch (args[0])
            {
                case "/install":
                    {
                        // The license is set up before installing because Install refreshes the
                        // license and will not run without a currently valid one.
                        SetupLicense();
                        VirtualPrinterManager.Install();
                        break;
                    }
                case "/update":
                    {
                        // Refreshed here because Update reads the current license without
                        // refreshing it.
                        UnifiedLicense.Refresh("VPrinter", false);
                        VirtualPrinterManager.Update();
                        break;
                    }
                case "/uninstall":
                    {
                        VirtualPrinterManager.Uninstall();
                        break;
                    }
                case "/activate":
                    {
                        // Without a license file path, the command does nothing.
                        if (args.Length > 1)
                        {
                            ActivateLicense(args[1]);
                        }
                        break;
                    }
                case "/license":
                    {
                        string licenseCommandPath = Path.Combine(Product.UserDesktopFilesPath, "VirtualPrinter.Admin.exe");
                        // A failed registration is only logged; the license command still runs
                        // with the full argument list.
                        if (!UnifiedLicense.Register("VPrinter", licenseCommandPath))
                        {
                            log.Error("Failed to register sofware: VPrinter with command path: " + licenseCommandPath);
                        }

                        LicenseCommand.Execute("VPrinter", args);
                        break;
                    }
                case "/vl":
                    {
                        string message;
                        // On success the license is refreshed with the second flag set; on failure
                        // the returned message is shown with a support hint.
                        if (VLCommand.Execute("VPrinter", Product.Version, args, out message))
                        {
                            UnifiedLicense.Refresh("VPrinter", true);
                        }
                        else
                        {
                            MessageBox.Show(message +
                                "\r\n\r\n" + Lang.Translate("V15", "PleaseRetryOrContactSupport")
                                .Replace("%PRODUCT%", Product.BrandName), "Volume Licensing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
                case "/proxy":
                    {
                        ProxyCommand.Execute(args);
                        break;
                    }
                case "/check":
                    {
                        // Exit code 0 means the license is currently valid; 1 means it is invalid
                        // or the check threw, so scripts can test the result.
                        try
                        {
                            UnifiedLicense.Refresh("VPrinter", false);
                            if (UnifiedLicense.Current.GetLicenseIsCurrentlyValid())
                            {
                                log.Debug("License is valid");
                                Environment.Exit(0);
                            }
                            else
                            {
                                log.Debug("License is invalid");
                                Environment.Exit(1);
                            }
                        }
                        catch (Exception e)
                        {
                            log.Error("An error occured while checking license for virtual printer");
                            log.Error(e);
                            Environment.Exit(1);
                        }
                        break;
                    }
                default:
                    {
                        log.Debug("Unknown command: " + args[0]);
                        break;
                    }
            }
        }

        /// <summary>
        /// When a service named APSC exists, setup goes ahead only if the registry version is
        /// present and its major part is 11 or less. For example, 11.2 continues, while 12.0 or a
        /// missing value returns early. Without that service, setup goes straight to the license
        /// call. A malformed version string throws and is logged like any other error.
        /// </summary>
        private static void SetupLicense()
        {
            try
            {
                foreach (ServiceController service in ServiceController.GetServices(Environment.MachineName))
                {
                    if (service.ServiceName.Equals("APSC"))
                    {
                        string jwtsVersionString = (string)Utils.RegRead(@"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\JWTS", "Version", "");
                        if (string.IsNullOrEmpty(jwtsVersionString))
                        {
                            return;
                        }
                        var jwtsVersion = new Version(jwtsVersionString);
                        if (jwtsVersion.Major > 11)
                        {
                            return;
                        }
                        break;
                    }
                }

                log.Info("Initializing license...");
                if (UnifiedLicense.Setup("VPrinter", Path.Combine(Product.UserDesktopFilesPath, "VirtualPrinter.Admin.exe")))
                {
                    log.Debug("License initialized");
                }
            }
            catch (Exception e)
            {
                log.Error("An error occured while installing software");
                log.Error(e);
            }
        }

        /// <summary>
        /// The result is only logged; failures and exceptions reach neither the user nor the exit
        /// code.
        /// </summary>
        private static void ActivateLicense(string licenseFilePath)
        {
            try
            {
                ActivationResult result = UnifiedLicense.Activate("VPrinter", licenseFilePath);
                log.Debug("Activation result: " + result.ToString());
            }
            catch (Exception e)
            {
                log.Error("An error occured while activating license");
                log.Error(e);
            }
        }
    }
}
