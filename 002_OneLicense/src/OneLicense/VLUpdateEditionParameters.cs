using System;
using System.Collections.Specialized;

using log4net;

namespace OneLicense
{
    /// <summary>
    /// Volume Licensing update parameters for a new edition, one of the model's LicenseEdition
    /// values
    /// </summary>
    internal class VLUpdateEditionParameters : VLParameters
    {
        private static readonly ILog log = LogManager.GetLogger("VolumeLicensing");

        /// <summary>
        /// Gets edition
        /// </summary>
        internal string Edition { get; private set; }

        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal VLUpdateEditionParameters(string model, string version, string[] args)
            : base(model, version, args)
        {
            Edition = GetParameterValue(args, "/edition", true);
            log.Debug("Edition: " + Edition);

            string[] editions;
            switch (Model)
            {
                case LicenseModel.Remote:
                    editions = new[] { LicenseEdition.Remote.System, LicenseEdition.Remote.Printer, LicenseEdition.Remote.MobileWeb, LicenseEdition.Remote.Enterprise };
                    break;
                case LicenseModel.RemoteWork:
                    editions = new[] { LicenseEdition.RemoteWork.Enterprise };
                    break;
                case LicenseModel.Monitoring:
                    editions = new[] { LicenseEdition.Monitoring.Essentials, LicenseEdition.Monitoring.Startup, LicenseEdition.Monitoring.Business };
                    break;
                case LicenseModel.Security:
                    editions = new[] { LicenseEdition.Security.Essentials, LicenseEdition.Security.Ultimate };
                    break;
                default:
                    throw new ArgumentException("Command argument /edition is not supported by this software");
            }

            if (Array.IndexOf(editions, Edition) < 0)
            {
                throw new ArgumentException("Invalid Edition ('" + Edition + "')");
            }
        }

        /// <summary>
        /// Returns the POST data required for a VL API call
        /// </summary>
        /// <returns>POST data</returns>
        internal override NameValueCollection GetPostData()
        {
            NameValueCollection data = base.GetPostData();
            data.Set("edition", Edition);
            return data;
        }
    }
}
