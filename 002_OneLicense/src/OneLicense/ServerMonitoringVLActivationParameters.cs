using System;

namespace OneLicense
{
    /// <summary>
    /// Server Monitoring Volume Licensing Activation Parameters
    /// </summary>
    internal class ServerMonitoringVLActivationParameters : UserVLActivationParameters
    {
        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal ServerMonitoringVLActivationParameters(string version, string[] args)
            : base("SMonitoring", version, args)
        {
        }

        /// <summary>
        /// Parses the string representation of the value for command argument /users
        /// </summary>
        /// <param name="usersStr">string representation of users</param>
        /// <returns>number of users</returns>
        protected override int ParseUsers(string usersStr)
        {
            // Non-numeric input, including unlimited, and values beyond the int range fail
            // TryParse and reach the final throw.
            int users;
            if (int.TryParse(usersStr, out users))
            {
                // There is no upper bound for this model; any positive int is accepted.
                if (users < 1)
                {
                    throw new ArgumentException("Invalid number of users ('" + users + "')");
                }

                return users;
            }

            throw new ArgumentException("Command argument /users is not a valid value ('" + usersStr + "')");
        }
    }
}
