/*
 * Forwards messages to a caller-supplied log4net logger. When no logger is given, the message is
 * dropped without error.
 */
namespace OneLicense
{
    using log4net;

    internal class ProxyLogger
    {
        internal static void Debug(object message, ILog log = null)
        {
            if (log != null) log.Debug(message);
        }
        internal static void Info(object message, ILog log = null)
        {
            if (log != null) log.Info(message);
        }
        internal static void Error(object message, ILog log = null)
        {
            if (log != null) log.Error(message);
        }
    }
}
