/*
 * Shared vocabulary for the licensing code: result and status enums, plus string constants for
 * cloud provider names, product codes, editions, file section and key names, and Windows Registry
 * paths and value names. The strings are matched against stored data, so changing a value means it
 * no longer matches what is already saved. The Legacy classes keep the key and section names of
 * older license formats apart from the current LicenseKey and LicenseSection.
 */
using System;

namespace OneLicense
{
    /// <summary>
    /// Outcome of an activation attempt. SuccessExpired is a second success value, so a check
    /// against Success alone does not cover every success.
    /// </summary>
    internal enum ActivationResult
    {
        Success,
        FailureWrongFileType,
        FailureReadingFile,
        FailureInvalidFile,
        FailureInvalidSignature,
        FailureInvalidHardware,
        FailureWrongSoftware,
        FailureTooManyTrials,
        FailureTrialAlreadyActivated,
        SuccessExpired
    }

    internal static class CloudProviders
    {
        internal const string Amazon = "Amazon";
        internal const string Azure = "Azure";
        internal const string Google = "Google";
        internal const string Oracle = "Oracle";
        internal const string DigitalOcean = "DigitalOcean";
        internal const string Alibaba = "Alibaba";
    }

    /// <summary>
    /// Three form modes. The two rehost members are distinct values, so code testing for Rehost
    /// does not match RehostInvalidHardware.
    /// </summary>
    internal enum FormAction
    {
        Activation,
        Rehost,
        RehostInvalidHardware
    }

    internal static class InventoryKey
    {
        // ----------------------------------------------------
        // IMPORTANT! If you modify this file, make sure to
        // maintain backward compatibility as best as possible.
        // ----------------------------------------------------
        // 1. Changing any of these keys is dangerous.
        // 2. Prefer introducing new keys instead.
        // ----------------------------------------------------

        // General
        internal const string Version = "VERSION";
        internal const string ComputerName = "COMPUTERNAME";
        /// <summary>
        /// The member name and the stored text differ: MachineGuid is saved under WINDOWSID, which
        /// is the name to search for in existing data.
        /// </summary>
        internal const string MachineGuid = "WINDOWSID";

        // Main board model
        internal const string BaseBoard = "BOARD";
        internal const string Bios = "BIOS";

        // I7-6800 3.40 GHz CPU
        internal const string Processor = "CPU";

        // Samsung M471A2G43CB2-CWE DDR4 @ 2666 MHz  16 GB
        internal const string Memory = "MEMORY";
        internal const string MemorySize = "MEMORYSIZE";

        // Samsung SSD 860 EVO 500GB SATA 6Gb/s
        internal const string SystemDrive = "DISK";
        internal const string SystemDriveSize = "DISKSIZE";

        internal const string MacAddresses = "MAC";
        internal const string IpAddresses = "IP";

        internal const string CloudProvider = "CLOUD";
        internal const string CloudId = "CLOUDID";

        internal const string Custom = "CUSTOM";
        internal const string Comment = "COMMENT";
    }

    internal static class InventorySection
    {
        internal const string Inventory = "Inventory";
    }

    /// <summary>
    /// Key names for an older format. Several strings, such as ProductID, LicenseID and Signature,
    /// repeat across the legacy key classes, so matching on the text alone does not tell which
    /// format a value came from.
    /// </summary>
    internal static class LegacyRenleNorKey
    {
        internal const string ProductId = "ProductID";
        internal const string LicenseId = "LicenseID";
        internal const string Type = "Type";
        internal const string Users = "Users";
        internal const string Signature = "Signature";
    }

    internal static class LegacyRenleNorSection
    {
        internal const string License = "License";
        internal const string Software = "Software";
        internal const string Signature = "Signature";
    }

    internal static class LegacyRemoteKey
    {
        internal const string ProductId = "ProductID";
        internal const string LicenseId = "LicenseID";
        internal const string Type = "Type";
        internal const string Users = "Users";
        internal const string System = "System";
        internal const string Printer = "Printer";
        internal const string WebAccess = "WebAccess";
        internal const string SecureWeb = "SecureWeb";
        internal const string Mobile = "Mobile";
        internal const string Corporate = "Corporate";
        internal const string End = "End";
        internal const string Signature = "Signature";
    }

    internal static class LegacyRemoteSection
    {
        internal const string License = "License";
        internal const string Editions = "Editions";
        internal const string Support = "Support";
        internal const string Signature = "Signature";
    }

    internal static class LegacySupportKey
    {
        internal const string End = "End";
        internal const string ProductId = "ProductID";
        internal const string Edition = "Edition";
        internal const string Users = "Users";
        internal const string Signature = "Signature";
    }

    internal static class LegacySupportSection
    {
        internal const string Support = "Support";
        internal const string Signature = "Signature";
    }

    /// <summary>
    /// Product codes of one to three characters. A lookup that expects single letters would miss
    /// TwoFA and RemoteSupport.
    /// </summary>
    internal static class LicenseApiCode
    {
        internal const string Remote = "T";
        internal const string Security = "K";
        internal const string Monitoring = "G";
        internal const string TwoFA = "2FA";
        internal const string VPrinter = "V";
        internal const string RemoteWork = "W";
        internal const string RemoteSupport = "RS";
        internal const string ServerMonitoring = "M";
        internal const string ProcessAutomation = "A";
    }

    /// <summary>
    /// Edition names grouped by product. The same text can appear under two products, such as
    /// Essentials under Monitoring and Security, and Enterprise under Remote and RemoteWork, so the
    /// product must be known to tell them apart.
    /// </summary>
    internal static class LicenseEdition
    {
        internal static class Monitoring
        {
            internal const string Essentials = "Essentials";
            internal const string Startup = "Startup";
            internal const string Business = "Business";
        }

        internal static class Remote
        {
            internal const string System = "System";
            internal const string Printer = "Printer";
            internal const string MobileWeb = "MobileWeb";
            internal const string Enterprise = "Enterprise";
        }

        internal static class RemoteWork
        {
            internal const string Enterprise = "Enterprise";
        }

        internal static class Security
        {
            internal const string Essentials = "Essentials";
            internal const string Ultimate = "Ultimate";
        }
    }

    /// <summary>
    /// Key names for the current license format. LicenseID and Signature share their text with the
    /// legacy key classes.
    /// </summary>
    internal static class LicenseKey
    {
        internal const string ComputerId = "ComputerID";
        internal const string LicenseId = "LicenseID";
        internal const string HardwareId = "HardwareID";
        internal const string Notice = "Notice";
        internal const string Edition = "Edition";
        internal const string Users = "Users";
        internal const string Trial = "Trial";
        internal const string Expires = "Expires";
        internal const string Signature = "Signature";
    }

    /// <summary>
    /// ProductPrefix and SupportPrefix are prefixes rather than complete section names, while Main
    /// and Signature are used as they stand.
    /// </summary>
    internal static class LicenseSection
    {
        internal const string Main = "Main";
        internal const string ProductPrefix = "Product";
        internal const string SupportPrefix = "Support";
        internal const string Signature = "Signature";
    }

    /// <summary>
    /// The first six members line up with ActivationResult by numeric value (0 to 5). Index 6 is
    /// FailureRegistryCorrupted here but FailureWrongSoftware there, so converting between the two
    /// by number only holds up to 5.
    /// </summary>
    internal enum LicenseStatus
    {
        Valid,
        FailureWrongFileType,
        FailureReadingFile,
        FailureInvalidFile,
        FailureInvalidSignature,
        FailureInvalidHardware,
        FailureRegistryCorrupted
    }

    internal enum LicenseType
    {
        Trial,
        Permanent
    }

    /// <summary>
    /// Registry value names. The two prefixes are joined to a model name, as RemoveActivationKey
    /// does: model X gives the value Activation.X under the License path. Member names and stored
    /// text differ in places, for example Punish is stored as idc, so search by the string.
    /// </summary>
    internal static class RegistryKeyName
    {
        internal const string ActivationPrefix = "Activation.";
        internal const string TrialPrefix = "Trial.";
        internal const string Checksum = "Checksum";
        internal const string Hash = "Hash";
        internal const string HardwareId = "HardwareId";
        internal const string PreviousHardwareId = "PreviousHardwareId";
        internal const string CheckedOn = "CheckedOn";
        internal const string RehostedOn = "RehostedOn";
        internal const string Offline = "Offline";
        internal const string VolumeLicense = "VolumeLicense";
        internal const string Punish = "idc";
        internal const string HttpOnly = "HttpOnly";
        internal const string Host = "host";
        internal const string Port = "port";
        internal const string Username = "username";
        internal const string Password = "password";
    }

    /// <summary>
    /// Full key paths that include the HKEY_LOCAL_MACHINE hive name. RemoveActivationKey cuts off
    /// the leading "HKEY_LOCAL_MACHINE\" before opening the key through Registry.LocalMachine, so
    /// License must keep that exact prefix, while Registry.GetValue takes the full path as written.
    /// </summary>
    internal static class RegistryPath
    {
        internal const string RalleToRegistryKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\RalleTo";
        internal const string KnightRegistryKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\RalleTo\\RenleNor\\knight";
        internal const string RemoteSupportRegistryKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\RalleTo\\RemoteSupportServer";
        internal const string ServerGeniusRegistryKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\RalleTo\\RenleNor\\ServerGenius";
        internal const string JwtsRegistryKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\RalleTo\\JWTS";
        internal const string ServerMonitoringRegistryKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\RalleTo\\ServerMonitoring";
        internal const string License = "HKEY_LOCAL_MACHINE\\SOFTWARE\\RalleTo\\License";
        internal const string ProxyKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\RalleTo\\proxy";
    }

    /// <summary>
    /// Explicit values fix the integer form of each result, so reordering the members does not
    /// change the numbers.
    /// </summary>
    internal enum TaskResult
    {
        Success = 0,
        Error = 1,
        Denied = 2
    }
}
