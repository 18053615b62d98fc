using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace OneLicense
{
    /// <summary>
    /// The license values kept under HKLM\SOFTWARE\Digital River\License when a unified license is
    /// activated, and a checksum over them that tells whether they are still intact.
    /// </summary>
    internal static class RegistryIntegrity
    {
        private const string LicenseKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\License";

        /// <summary>
        /// Stores the hardware id the activated license is bound to, and the checksum over it.
        /// </summary>
        internal static void Keep(string hardwareId)
        {
            Registry.SetValue(LicenseKey, RegistryKeyName.HardwareId, hardwareId);
            Registry.SetValue(LicenseKey, RegistryKeyName.Checksum, ComputeChecksum(hardwareId));
        }

        /// <summary>
        /// False when nothing was kept, or when the values no longer match their checksum.
        /// </summary>
        internal static bool IsValid()
        {
            string hardwareId = (string)LicenseUtils.GetRegistryValue(LicenseKey, RegistryKeyName.HardwareId, "");
            string checksum = (string)LicenseUtils.GetRegistryValue(LicenseKey, RegistryKeyName.Checksum, "");
            return !string.IsNullOrEmpty(hardwareId) && ComputeChecksum(hardwareId).Equals(checksum);
        }

        private static string ComputeChecksum(string hardwareId)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(RegistryKeyName.HardwareId + "=" + hardwareId)));
            }
        }
    }
}
