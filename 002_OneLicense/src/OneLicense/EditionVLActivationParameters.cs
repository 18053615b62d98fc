using System;
using System.Collections.Specialized;

using log4net;

namespace OneLicense
{
    /// <summary>
    /// Base for products whose activation carries an edition; subclasses decide which edition
    /// strings are accepted.
    /// </summary>
    internal abstract class EditionVLActivationParameters : VLActivationParameters
    {
        private static readonly ILog log = LogManager.GetLogger("VolumeLicensing");

        /// <summary>
        /// Validates the edition value
        /// </summary>
        /// <returns>true if Edition has a valid value; false otherwise</returns>
        protected abstract bool ValidateEdition();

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
        internal EditionVLActivationParameters(string model, string version, string[] args)
            : base(model, version, args)
        {
            Edition = GetParameterValue(args, "/edition", true);
            log.Debug("Edition: " + Edition);
            if (!ValidateEdition())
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
