using System;
using System.Collections.Specialized;
using log4net;

namespace OneLicense
{
    /// <summary>
    /// Base for products whose activation carries both a user count and an edition; subclasses
    /// decide which edition strings are accepted.
    /// </summary>
    internal abstract class EditionUserVLActivationParameters : UserVLActivationParameters
    {
        private static readonly ILog log = LogManager.GetLogger("VolumeLicensing");

        /// <summary>
        /// Validates the edition value
        /// </summary>
        /// <returns>true if Edition has a valid value; false otherwise</returns>
        protected abstract bool ValidateEdition();

        /// <summary>
        /// Gets or sets edition
        /// </summary>
        internal string Edition { get; set; }

        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal EditionUserVLActivationParameters(string model, string version, string[] args)
            : base(model, version, args)
        {
            Edition = VLParameters.GetParameterValue(args, "/edition", true);
            log.Debug("Edition: " + Edition);
            // For the Remote model a Desktop edition, matched in any case, is rewritten to Printer
            // before validation, so Printer is the value that gets checked and sent.
            if ("Remote".Equals(Model) && "Desktop".Equals(Edition, StringComparison.InvariantCultureIgnoreCase))
            {
                Edition = "Printer";
                log.Debug("Using edition: Printer");
            }

            // Validation runs in the base constructor, so ValidateEdition must depend only on
            // Edition and not on subclass fields that are not yet set.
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
            data.Set("users", Users.ToString());
            data.Set("edition", Edition);
            return data;
        }
    }
}
