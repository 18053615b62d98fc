using System;

namespace OneLicense
{
    /// <summary>
    /// Remote Volume Licensing Activation Parameters
    /// </summary>
    internal class RemoteVLActivationParameters : EditionUserVLActivationParameters
    {
        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal RemoteVLActivationParameters(string version, string[] args)
            : base("Remote", version, args)
        {
        }

        /// <summary>
        /// Validates the edition value
        /// </summary>
        /// <returns>true if Edition has a valid value; false otherwise</returns>
        protected override bool ValidateEdition()
        {
            // Printer is accepted here because the base constructor rewrites Desktop to Printer
            // for this model.
            return "System".Equals(Edition) || "Printer".Equals(Edition) || "MobileWeb".Equals(Edition) || "Enterprise".Equals(Edition);
        }

        /// <summary>
        /// Parses the string representation of the value for command argument /users
        /// </summary>
        /// <param name="usersStr">string representation of users</param>
        /// <returns>number of users</returns>
        protected override int ParseUsers(string usersStr)
        {
            // The word unlimited is matched case-sensitively and maps to the upper bound of 50, so
            // it sends the same value as /users 50.
            if ("unlimited".Equals(usersStr))
            {
                return 50;
            }

            int users;
            if (int.TryParse(usersStr, out users))
            {
                if (users < 1 || users > 50)
                {
                    throw new ArgumentException("Invalid number of users ('" + users + "')");
                }

                return users;
            }

            throw new ArgumentException("Command argument /users is not a valid value ('" + usersStr + "')");
        }
    }
}
