using System;
using System.Collections.Specialized;

using log4net;

namespace OneLicense
{
    /// <summary>
    /// Volume Licensing renew support required parameters
    /// </summary>
    internal class VLRenewSupportParameters : VLParameters
    {
        private static readonly ILog log = LogManager.GetLogger("VolumeLicensing");

        /// <summary>
        /// Gets support years
        /// </summary>
        public int SupportYears { get; set; }

        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        public VLRenewSupportParameters(string model, string version, string[] args)
            : base(model, version, args)
        {
            ParseSupportYears(args);
        }

        /// <summary>
        /// Returns the POST data required for a VL API call
        /// </summary>
        /// <returns>POST data</returns>
        internal override NameValueCollection GetPostData()
        {
            NameValueCollection data = base.GetPostData();
            // The machine name is sent along with the renewal, so the request depends on the host
            // it runs on.
            data.Set("computername", Environment.MachineName);
            data.Set("supportyears", SupportYears.ToString());
            return data;
        }

        private void ParseSupportYears(string[] args)
        {
            // The value is read before the model check, so a missing /supportyears is reported
            // even on models that do not support renewal.
            string supportYearsStr = GetParameterValue(args, "/supportyears", true);
            log.Debug("Support Years: " + supportYearsStr);

            // unsupported for all other models
            if (!"Remote".Equals(Model) && !"RWork".Equals(Model) && !"TwoFA".Equals(Model) && !"Security".Equals(Model) && !"RSupport".Equals(Model) && !"SMonitoring".Equals(Model))
            {
                throw new ArgumentException("Command argument /supportyears is not supported by this software");
            }

            int supportYears;
            if (int.TryParse(supportYearsStr, out supportYears))
            {
                // Accepted range is 1 to 3 years inclusive.
                if (supportYears < 1 || supportYears > 3)
                {
                    throw new ArgumentException("Command argument /supportyears value is out of range ('" + supportYears + "')");
                }

                SupportYears = supportYears;
            }
            else
            {
                throw new ArgumentException("Command argument /supportyears is not a valid value ('" + supportYearsStr + "'). Value must be a positive integer less than or equal to 3.");
            }
        }
    }
}
