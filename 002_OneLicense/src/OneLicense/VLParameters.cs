using System;
using System.Collections.Specialized;

using log4net;

namespace OneLicense
{
    /// <summary>
    /// Volume Licensing parameters that every action requires: /key, the volume license key
    /// </summary>
    internal class VLParameters
    {
        private static readonly ILog log = LogManager.GetLogger("VolumeLicensing");

        /// <summary>
        /// Gets model
        /// </summary>
        internal string Model { get; private set; }

        /// <summary>
        /// Gets software version
        /// </summary>
        internal string Version { get; private set; }

        /// <summary>
        /// Gets volume license key
        /// </summary>
        internal string VolumeLicenseKey { get; private set; }

        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal VLParameters(string model, string version, string[] args)
        {
            Model = model;
            Version = version;
            VolumeLicenseKey = GetParameterValue(args, "/key", true);
            log.Debug("Volume License Key: " + VolumeLicenseKey);
        }

        /// <summary>
        /// Returns the POST data required for a VL API call: the key, and the software and machine
        /// it applies to
        /// </summary>
        /// <returns>POST data</returns>
        internal virtual NameValueCollection GetPostData()
        {
            return new NameValueCollection
            {
                ["key"] = VolumeLicenseKey,
                ["model"] = LicenseConfiguration.GetApiCode(Model),
                ["version"] = Version,
                ["hardwareid"] = Inventory.Current.HardwareId
            };
        }

        /// <summary>
        /// Whether a parameter is present after the command and its action
        /// </summary>
        internal static bool HasParameter(string[] args, string parameter)
        {
            return Array.IndexOf(args, parameter, 2) >= 0;
        }

        /// <summary>
        /// Returns the value that follows a parameter; a following token that starts with a slash
        /// is the next parameter, not a value
        /// </summary>
        /// <exception cref="ArgumentException">if the parameter is required and has no value</exception>
        internal static string GetParameterValue(string[] args, string parameter, bool isRequired)
        {
            for (int i = 2; i + 1 < args.Length; i++)
            {
                if (parameter.Equals(args[i]) && !args[i + 1].StartsWith("/"))
                {
                    return args[i + 1];
                }
            }

            if (isRequired)
            {
                throw new ArgumentException("Missing command argument: " + parameter);
            }

            return "";
        }
    }
}
