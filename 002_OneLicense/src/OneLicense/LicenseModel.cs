/*
 * Holds the license model names as constants and returns them together as a list for validity
 * checks.
 */
using System.Collections.Generic;

namespace OneLicense
{
    internal static class LicenseModel
    {
        /// <summary>
        /// These values are the exact strings LicenseConfiguration switches on. Three constant
        /// names differ from their values; for example, RemoteWork is "RWork".
        /// </summary>
        internal const string Remote = "Remote";
        internal const string Security = "Security";
        internal const string Monitoring = "Monitoring";
        internal const string TwoFA = "TwoFA";
        internal const string VPrinter = "VPrinter";
        internal const string RemoteWork = "RWork";
        internal const string RemoteSupport = "RSupport";
        internal const string ServerMonitoring = "SMonitoring";
        internal const string Automation = "Automation";

        internal static List<string> GetAll()
        {
            // A new list is built on each call, so a caller that changes the result does not
            // affect later calls.
            return new List<string>()
            {
                Remote,
                Security,
                Monitoring,
                TwoFA,
                VPrinter,
                RemoteWork,
                RemoteSupport,
                ServerMonitoring,
                Automation
            };
        }
    }
}
