namespace OneLicense
{
    /// <summary>
    /// Security Volume Licensing Activation Parameters
    /// </summary>
    internal class SecurityVLActivationParameters : EditionVLActivationParameters
    {
        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal SecurityVLActivationParameters(string version, string[] args)
            : base("Security", version, args)
        {
        }

        /// <summary>
        /// Validates the edition value
        /// </summary>
        /// <returns>true if Edition has a valid value; false otherwise</returns>
        protected override bool ValidateEdition()
        {
            // Comparison is ordinal and case-sensitive, so essentials or ULTIMATE are rejected.
            return "Ultimate".Equals(Edition) || "Essentials".Equals(Edition);
        }
    }
}
