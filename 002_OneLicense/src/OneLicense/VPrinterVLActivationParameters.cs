using System;

namespace OneLicense
{
    /// <summary>
    /// VPrinter Volume Licensing Activation Parameters
    /// </summary>
    internal class VPrinterVLActivationParameters : UserVLActivationParameters
    {
        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal VPrinterVLActivationParameters(string version, string[] args)
            : base("VPrinter", version, args)
        {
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
                // Accepted range is 1 to 50 inclusive; zero, negative and larger values are
                // rejected rather than clamped.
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
