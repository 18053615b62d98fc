using System.Collections.Specialized;

using log4net;

namespace OneLicense
{
    /// <summary>
    /// Base for products whose activation carries a user count; subclasses decide which counts
    /// are accepted.
    /// </summary>
    internal abstract class UserVLActivationParameters : VLActivationParameters
    {
        private static readonly ILog log = LogManager.GetLogger("VolumeLicensing");

        /// <summary>
        /// Gets number of users
        /// </summary>
        internal int Users { get; private set; }

        /// <summary>
        /// Parses the string representation of the value for command argument /users
        /// </summary>
        /// <param name="usersStr">string representation of users</param>
        /// <returns>number of users</returns>
        protected abstract int ParseUsers(string usersStr);

        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal UserVLActivationParameters(string model, string version, string[] args)
            : base(model, version, args)
        {
            string usersStr = GetParameterValue(args, "/users", true);
            log.Debug("Users: " + usersStr);
            Users = ParseUsers(usersStr);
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
