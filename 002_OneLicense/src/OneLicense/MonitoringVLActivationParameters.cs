namespace OneLicense
{
    /// <summary>
    /// Monitoring Volume Licensing Activation Parameters
    /// </summary>
    internal class MonitoringVLActivationParameters : EditionVLActivationParameters
    {
        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal MonitoringVLActivationParameters(string version, string[] args)
            : base("Monitoring", version, args)
        {
        }

        /// <summary>
        /// Validates the edition value
        /// </summary>
        /// <returns>true if Edition has a valid value; false otherwise</returns>
        protected override bool ValidateEdition()
        {
            // Comparison is ordinal and case-sensitive; only these three exact spellings pass the
            // edition check.
            return "Essentials".Equals(Edition) || "Startup".Equals(Edition) || "Business".Equals(Edition);
        }
    }
}
