#pragma warning disable 1591
using System.Security.Authentication;

namespace System.Net
{
    /// <summary>
    /// Extension methods to support older versions of the .NET Framework.
    /// </summary>
    /// <remarks>
    /// The values are defined explicitly to allow building against .NET Framework 4.7 and aboved, but allow
    /// running against previous versions of the .NET Framework.
    /// Microsoft SecurityProtocolType: https://msdn.microsoft.com/en-us/library/system.net.securityprotocoltype
    /// </remarks>
    internal static class SecurityProtocolTypeExtensions
    {
        /// <summary>
        /// Being const, these are compiled into callers as numbers. Tls12 | Tls11 gives 3072 + 768
        /// = 3840.
        /// </summary>
        public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;  // 3072
        public const SecurityProtocolType Tls11 = SecurityProtocolType.Tls11;  // 768
        public const SecurityProtocolType SystemDefault = SecurityProtocolType.SystemDefault;  // 0
    }
}
