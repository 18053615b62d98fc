using System;
using System.Collections.Specialized;

using log4net;

namespace OneLicense
{
    /// <summary>
    /// Volume Licensing update parameters for a new number of users
    /// </summary>
    internal class VLUpdateUsersParameters : VLParameters
    {
        private static readonly ILog log = LogManager.GetLogger("VolumeLicensing");

        /// <summary>
        /// Gets number of users
        /// </summary>
        internal int Users { get; private set; }

        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal VLUpdateUsersParameters(string model, string version, string[] args)
            : base(model, version, args)
        {
            string usersStr = GetParameterValue(args, "/users", true);
            log.Debug("Users: " + usersStr);

            int users;
            if (!int.TryParse(usersStr, out users) || users < 1)
            {
                throw new ArgumentException("Command argument /users is not a valid value ('" + usersStr + "'). Value must be a positive integer.");
            }

            Users = users;
        }

        /// <summary>
        /// Returns the POST data required for a VL API call
        /// </summary>
        /// <returns>POST data</returns>
        internal override NameValueCollection GetPostData()
        {
            NameValueCollection data = base.GetPostData();
            data.Set("users", Users.ToString());
            return data;
        }
    }
}
