#pragma warning disable 1591
namespace System.Security.Authentication
{
    /// <summary>
    /// Extension methods to support older versions of the .NET Framework.
    /// </summary>
    /// <remarks>
    /// The values are defined explicitly to allow building against .NET Framework 4.7 and aboved, but allow
    /// running against previous versions of the .NET Framework.
    /// Microsoft SslProtocols: https://msdn.microsoft.com/en-us/library/system.security.authentication.sslprotocols
    /// </remarks>
    internal static class SslProtocolsExtensions
    {
        /// <summary>
        /// Same numbers as the SecurityProtocolType members above, so the combined value is again
        /// 3840.
        /// </summary>
        public const SslProtocols Tls12 = SslProtocols.Tls12;  // 3072
        public const SslProtocols Tls11 = SslProtocols.Tls11;  // 768
    }
}
