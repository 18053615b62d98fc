/*
 * Parses a "/proxy /set" command line and stores the proxy host, port, username and password as
 * values under a registry key in HKEY_LOCAL_MACHINE. Execute checks the shape of the command, logs
 * it with any password masked and hands off to Set. Set pulls each value with GetParameterValue,
 * and which values are mandatory depends on the values read before them. Errors raised after the
 * initial checks are logged and reported as false instead of being thrown.
 */
using System;

using log4net;
using Microsoft.Win32;

namespace OneLicense
{
    /// <summary>
    /// Proxy command
    /// Handles command format: /proxy /set ...
    /// </summary>
    internal static class ProxyCommand
    {
        private static readonly ILog log = LogManager.GetLogger("ProxyCommand");

        /// <summary>
        /// Executes proxy command
        /// </summary>
        /// <param name="args">command arguments</param>
        /// <returns>true if the command execution succeeds; false otherwise</returns>
        internal static bool Execute(string[] args)
        {
            // Malformed input caught before the try block is thrown to the caller instead of being
            // logged and turned into false.
            if (args == null || args.Length < 2)
            {
                throw new ArgumentException("command arguments are null or empty");
            }

            if (!"/proxy".Equals(args[0]))
            {
                throw new ArgumentException("Unexpected command argument: " + args[0]);
            }

            try
            {
                log.Debug("Received command: " + string.Join(" ", MaskPassword(args)));

                if ("/set".Equals(args[1]))
                {
                    return Set(args);
                }
                
                // Any action other than /set is logged and returns false.
                log.Debug("Unknown action command: " + args[1]);
            }
            catch (Exception e)
            {
                log.Error("An error occurred while executing command: " + string.Join(" ", MaskPassword(args)));
                log.Error(e);
            }

            return false;
        }

        private static bool Set(string[] args)
        {
            const string registryProxy = @"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\proxy";

            // host
            string host = GetParameterValue(args, "/host", true);
            log.Debug("Host: " + host);
            // A port is required unless the host is "none" or "ie". For example, "/proxy /set
            // /host none" stores an empty port.
            bool isPortRequire = !string.IsNullOrEmpty(host) && !"none".Equals(host) && !"ie".Equals(host);

            // port
            string port = GetParameterValue(args, "/port", isPortRequire);
            log.Debug("Port: " + port);

            // username
            string username = GetParameterValue(args, "/username", false);
            log.Debug("Username: " + username);
            // The password is never logged, and it becomes required only when a username is given.
            bool isPasswordRequire = !string.IsNullOrEmpty(username);

            // password
            string password = GetParameterValue(args, "/password", isPasswordRequire);

            // All four values are written every time, so omitted optional values overwrite earlier
            // settings with empty strings.
            Registry.SetValue(registryProxy, "host", host);
            Registry.SetValue(registryProxy, "port", port);
            Registry.SetValue(registryProxy, "username", username);
            Registry.SetValue(registryProxy, "password", password);

            return true;
        }

        private static string GetParameterValue(string[] args, string parameter, bool isRequired)
        {
            if (args == null)
            {
                throw new ArgumentNullException("parameters");
            }
            
            if (string.IsNullOrEmpty(parameter))
            {
                throw new ArgumentException("parameter is null or empty");
            }

            // Only the command and action are present, so no parameter can be found.
            if (args.Length <= 2)
            {
                if (isRequired)
                {
                    throw new ArgumentException("missing parameter '" + parameter + "'");
                }

                return "";
            }

            for (int i = 2; i < args.Length; i++)
            {
                // Parameters start at index 2. A flag counts only when the token after it does not
                // start with "/". So in "/port /username x", /port is skipped and the search goes
                // on for a later /port.
                if (parameter.Equals(args[i]) && i + 1 < args.Length && !args[i + 1].StartsWith("/"))
                {
                    return args[i + 1];
                }
            }

            if (isRequired)
            {
                throw new ArgumentException("missing parameter value '" + parameter + "'");
            }

            return "";
        }

        private static string[] MaskPassword(string[] args)
        {
            // Works on a clone, so the caller's array, which Set still reads afterwards, keeps the
            // real password.
            string[] masked = (string[])args.Clone();
            for (int i = 0; i + 1 < masked.Length; i++)
            {
                if ("/password".Equals(masked[i]) && masked[i + 1] != null && !masked[i + 1].StartsWith("/"))
                {
                    masked[i + 1] = "********";
                }
            }

            return masked;
        }
    }
}
