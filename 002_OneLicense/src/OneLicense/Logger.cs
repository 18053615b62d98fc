/*
 * Debug-only wrappers over the License log. Conditional("DEBUG") removes each call, arguments
 * included, from builds without the DEBUG symbol, so those builds log nothing here.
 */
#pragma warning disable 1591

namespace OneLicense
{
    using System.Diagnostics;
    using log4net;

    internal static class Logger
    {
        // Log4net will create a new log for this application
        private static readonly ILog log = LogManager.GetLogger("License");

        [Conditional("DEBUG")]
        internal static void Debug(object message)
        {
            log.Debug(message);
        }

        [Conditional("DEBUG")]
        internal static void Info(object message)
        {
            log.Info(message);
        }

        [Conditional("DEBUG")]
        internal static void Error(object message)
        {
            log.Error(message);
        }
    }

}
