/*
 * Runs volume licensing actions given as "/vl <action> ...". It validates the model, version and
 * argument shape, builds a parameter object for the action, sends that object's POST data through
 * LicenseApi and, on success, records the result in the registry. /activate, /enable, /update and
 * /renewsupport store the parameters' VolumeLicenseKey as the VolumeLicense value, while /disable
 * removes that value. Errors thrown while building parameters or calling the API are caught in
 * Execute, logged and returned as false with a message in errorMessage.
 */
using System;

using log4net;
using Microsoft.Win32;

namespace OneLicense
{
    /// <summary>
    /// Volume Licensing command
    /// Handles command format: /vl /activate|/enable|/disable|/update|/renewsupport ... 
    /// </summary>
    internal static class VLCommand
    {
        private static readonly ILog log = LogManager.GetLogger("VolumeLicensing");

        /// <summary>
        /// Executes Volume Licensing command
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        /// <param name="errorMessage">error message</param>
        /// <returns>true if command execution succeeded; false otherwise</returns>
        internal static bool Execute(string model, string version, string[] args, out string errorMessage)
        {
            // These checks run before the try block, so invalid input throws to the caller and
            // errorMessage is never assigned.
            if (!LicenseConfiguration.IsModelValid(model))
            {
                throw new ArgumentException(model + " is not a valid software model");
            }

            if (string.IsNullOrEmpty(version))
            {
                throw new ArgumentException("version is null or empty");
            }

            if (args == null || args.Length < 2)
            {
                throw new ArgumentException("command arguments are null or empty");
            }

            if (!"/vl".Equals(args[0]))
            {
                throw new ArgumentException("Unexpected command argument: " + args[0]);
            }
            
            // Set before any action runs, so unknown actions and API failures return false with an
            // empty message.
            errorMessage = "";

            try
            {
                log.Info("-----------------");
                log.Info("Received command: " + string.Join(" ", args));
                VLParameters parameters;
                switch (args[1])
                {
                    case "/activate":
                        // The result is held in a VLParameters variable, so it is cast back to
                        // VLActivationParameters for Activate.
                        parameters = VLActivationParameters.Parse(model, version, args);
                        return Activate((VLActivationParameters)parameters);

                    case "/enable":
                        // Enable and disable use only the common parameters, with no values
                        // specific to the action.
                        parameters = new VLParameters(model, version, args);
                        return Enable(parameters);

                    case "/disable":
                        parameters = new VLParameters(model, version, args);
                        return Disable(parameters);

                    case "/update":
                        // /users and /edition are mutually exclusive. /users alone updates the
                        // user count and /edition alone updates the edition. Giving both or
                        // neither throws ArgumentException, which the catch turns into false.
                        if (VLParameters.HasParameter(args, "/users"))
                        {
                            if (VLParameters.HasParameter(args, "/edition"))
                            {
                                throw new ArgumentException("Unexpected command argument: /edition in conflict with argument /users");
                            }

                            parameters = new VLUpdateUsersParameters(model, version, args);
                        }
                        else
                        {
                            if (VLParameters.HasParameter(args, "/edition"))
                            {
                                parameters = new VLUpdateEditionParameters(model, version, args);
                            }
                            else
                            {
                                throw new ArgumentException("Missing command argument: /users or /edition");
                            }
                        }

                        return Update(parameters);

                    case "/renewsupport":
                        parameters = new VLRenewSupportParameters(model, version, args);
                        return RenewSupport(parameters);

                    default:
                        // Unknown actions are only logged at debug level and fall through to
                        // return false with an empty errorMessage.
                        log.Debug("Unknown command '" + args[1] + "'");
                        break;
                }
            }
            catch (Exception e)
            {
                log.Error("An error occurred while executing Volume Licensing command: " + string.Join(" ", args));
                log.Error(e.Message);
                // The message joins the command line and the exception message with a blank line
                // between them; only the exception message is logged, not the stack trace.
                errorMessage = "An error occurred while executing Volume Licensing command: " + string.Join(" ", args) + "\r\n\r\n" + e.Message;
            }

            return false;
        }

        /// <summary>
        /// Activate, Enable, Update and RenewSupport all work the same way. They post the
        /// parameters' data and, only if the API reports success, write VolumeLicenseKey to the
        /// VolumeLicense value. A false result from the API leaves the registry untouched.
        /// </summary>
        private static bool Activate(VLActivationParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("Volume Licensing parameters");
            }

            if (LicenseApi.ActivateVolumeLicensing(parameters.GetPostData()))
            {
                Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\License", "VolumeLicense", parameters.VolumeLicenseKey);

                return true;
            }

            return false;
        }

        private static bool Enable(VLParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("Volume Licensing parameters");
            }

            if (LicenseApi.EnableVolumeLicensing(parameters.GetPostData()))
            {
                Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\License", "VolumeLicense", parameters.VolumeLicenseKey);

                return true;
            }

            return false;
        }

        private static bool Disable(VLParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("Volume Licensing parameters");
            }

            if (LicenseApi.DisableVolumeLicensing(parameters.GetPostData()))
            {
                // The key is opened writable. If it does not exist, nothing is deleted and the
                // disable still counts as a success.
                using (RegistryKey lKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Digital River\\License", true))
                {
                    if (lKey != null)
                    {
                        lKey.DeleteValue("VolumeLicense");
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Receives either the users or the edition update object chosen in Execute. GetPostData is
        /// overridable, so the chosen subclass decides what is posted.
        /// </summary>
        private static bool Update(VLParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("Volume Licensing parameters");
            }

            if (LicenseApi.UpdateVolumeLicensing(parameters.GetPostData()))
            {
                Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\License", "VolumeLicense", parameters.VolumeLicenseKey);

                return true;
            }

            return false;
        }

        private static bool RenewSupport(VLParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("Volume Licensing parameters");
            }

            // VLRenewSupportParameters adds the machine name and the support years to the posted
            // data.
            if (LicenseApi.RenewSupportVolumeLicensing(parameters.GetPostData()))
            {
                Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\License", "VolumeLicense", parameters.VolumeLicenseKey);

                return true;
            }

            return false;
        }

    }
}
