using System;

namespace OneLicense
{
    /// <summary>
    /// Remote Support Volume Licensing Activation Parameters
    /// </summary>
    internal class RemoteSupportVLActivationParameters : UserVLActivationParameters
    {
        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal RemoteSupportVLActivationParameters(string version, string[] args)
            : base("RSupport", version, args)
        {
        }

        /// <summary>
        /// Parses the string representation of the value for command argument /users
        /// </summary>
        /// <param name="usersStr">string representation of users</param>
        /// <returns>number of users</returns>
        protected override int ParseUsers(string usersStr)
        {
            // Unlike the other models, the minimum here is 5 and the maximum 25, both inclusive,
            // and there is no unlimited keyword.
            int users;
            if (int.TryParse(usersStr, out users))
            {
                if (users < 5 || users > 25)
                {
                    throw new ArgumentException("Invalid number of users ('" + users + "')");
                }

                return users;
            }

            throw new ArgumentException("Command argument /users is not a valid value ('" + usersStr + "')");
        }
    }
}
