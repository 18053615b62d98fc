/*
 * Stores a license-server error message in a file for each model and reads back its error code.
 * Save writes the raw text, and Get drops the first six characters for the "ERROR=" prefix and
 * keeps the text before the first space.
 */
using System;
using System.IO;
using System.Text;
using log4net;

namespace OneLicense
{
    /// <summary>
    /// Utility methods for error handling of responses from a license server API.
    /// </summary>
    static class LicenseApiResponse
    {
        #region Fields

        internal const string LI_TR_TOO_MANY_TRIALS = "LI-TR-TOO-MANY-TRIALS";
        internal const string LI_CK_UNKNOWN_HARDWARE_HASH = "LI-CK-UNKNOWN-HARDWARE-HASH";

        #endregion

        #region Methods

        internal static void Save(string errorMessage, string model)
        {
            // An empty message writes nothing and leaves any earlier file as it is.
            if (string.IsNullOrEmpty(errorMessage))
            {
                return;
            }
            File.WriteAllText(LicenseConfiguration.GetPortalResponseFilePath(model), errorMessage, Encoding.UTF8);
        }

        /// <summary>
        /// Returns "" when the file is missing or empty.
        /// </summary>
        internal static string Get(string model)
        {
            string error = "";
            try
            {
                string file = LicenseConfiguration.GetPortalResponseFilePath(model);
                if (File.Exists(file))
                {
                    error = File.ReadAllText(file, Encoding.UTF8);
                    if (!string.IsNullOrEmpty(error))
                    {
                        // For example, a file holding "ERROR=LI-TR-TOO-MANY-TRIALS details" yields
                        // "LI-TR-TOO-MANY-TRIALS".
                        error = error.Remove(0, "ERROR=".Length);
                        error = error.Split(new char[] { ' ' })[0];
                    }
                }
            }
            catch (Exception)
            {
            }
            return error;
        }

        #endregion
    }
}
