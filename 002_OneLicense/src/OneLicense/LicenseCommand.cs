using System;
using System.IO;

using log4net;

namespace OneLicense
{
    /// <summary>
    /// License command
    /// Handles command format: /license /refresh|/reset
    /// </summary>
    internal static class LicenseCommand
    {
        private static readonly ILog log = LogManager.GetLogger("LicenseCommand");

        /// <summary>
        /// Executes license command
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="args">command arguments</param>
        /// <returns>true if the command execution succeeds; false otherwise</returns>
        internal static bool Execute(string model, string[] args)
        {
            if (!LicenseConfiguration.IsModelValid(model))
            {
                throw new ArgumentException(model + " is not a valid software model");
            }

            if (args == null || args.Length < 2)
            {
                throw new ArgumentException("command arguments are null or empty");
            }

            if (!"/license".Equals(args[0]))
            {
                throw new ArgumentException("Unexpected command argument: " + args[0]);
            }

            try
            {
                log.Debug("Received command: " + string.Join(" ", args));

                switch (args[1])
                {
                    case "/refresh":
                        UnifiedLicense.Refresh(model, true);
                        log.Info("License status: " + UnifiedLicense.Current.Status);
                        return true;

                    case "/reset":
                        UnifiedLicense.Refresh(model, false);
                        return Reset();
                }

                log.Debug("Unknown action command: " + args[1]);
            }
            catch (Exception e)
            {
                log.Error("An error occurred while executing command: " + string.Join(" ", args));
                log.Error(e);
            }

            return false;
        }

        /// <summary>
        /// Drops the current software's unified license state: its activation value and the
        /// license file.
        /// </summary>
        /// <returns>true if the activation value was removed</returns>
        internal static bool Reset()
        {
            string model = UnifiedLicense.Current.Model;
            bool removed = LicenseUtils.RemoveActivationKey(model);
            File.Delete(UnifiedLicense.Current.LicenseFilePath);
            log.Info("License reset for " + model + ", activation value removed: " + removed);
            UnifiedLicense.Refresh(model, false);
            return removed;
        }
    }
}
