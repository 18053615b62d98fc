/*
 * Compares a stored hardware inventory for a given model against the machine's current inventory
 * and writes the outcome to the log named InventoryChecker. Check finds the inventory file and
 * loads it into an Inventory. It logs both inventories, asks Inventory.CompareTo for a verdict,
 * then has LogDifferences write one line for each field that differs. Both steps read the shared
 * static Inventory.Current as the reference. Nothing is returned: the result exists only as log
 * output, and any exception is turned into an error line.
 */
using log4net;

namespace OneLicense
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    internal class InventoryChecker
    {
        /// <summary>
        /// Also passed into Inventory calls, so their messages land in this same log.
        /// </summary>
        private static readonly log4net.ILog log = LogManager.GetLogger("InventoryChecker");

        internal static void Check(string model)
        {
            log.Info("-----------------------------------------");
            log.Info("Validating inventory for model: " + model);

            try
            {
                String inventoryFile = LicenseConfiguration.GetInventoryFilePath(model);
                // A missing file and a path that is exactly "inventory.ini" are both treated as
                // not configured. The early return skips the comparison and also the closing
                // separator line at the end.
                if (!File.Exists(inventoryFile) || "inventory.ini".Equals(inventoryFile))
                {
                    log.Info("Software is not installed or not configured for v14 license");
                    return;
                }
                var latestInventory = new Inventory(inventoryFile);
                // Given this class's logger so that any output it logs appears alongside the
                // check's own lines.
                Inventory.GetIsVirtualMachine(InventoryChecker.log);
                log.Info("Latest inventory:");
                log.Info(latestInventory);
                log.Info("Current inventory:");
                log.Info(Inventory.Current);
                // The validated or not-validated verdict comes only from CompareTo. The per-field
                // report below runs either way, so a validated inventory can still log changed
                // fields.
                if (latestInventory.CompareTo(Inventory.Current, InventoryChecker.log))
                {
                    log.Info("Validated!");
                }
                else
                {
                    log.Info("NOT validated!");
                }
                LogDifferences(latestInventory);
            }
            catch (Exception ex)
            {
                // Any failure, from finding the path through the field report, ends up here with
                // only its message logged. The closing separator is still written.
                log.Error(ex.Message);
            }
            log.Info("-----------------------------------------");
        }

        /// <summary>
        /// Each field is compared with Equals, latest value against Inventory.Current, and each
        /// mismatch logs both values with the latest first. A null on the latest side would throw,
        /// be caught in Check, and stop the remaining checks.
        /// </summary>
        private static void LogDifferences(Inventory latestInventory)
        {
            // VERSION
            if (!latestInventory.Version.Equals(Inventory.Current.Version))
            {
                log.Info("Version has changed [" + latestInventory.Version + "] vs [" + Inventory.Current.Version + "]");
            }

            // COMPUTERNAME
            if (!latestInventory.ComputerName.Equals(Inventory.Current.ComputerName))
            {
                log.Info("Computer Name has changed [" + latestInventory.ComputerName + "] vs [" + Inventory.Current.ComputerName + "]");
            }

            // WINDOWSID
            if (!latestInventory.MachineGuid.Equals(Inventory.Current.MachineGuid))
            {
                log.Info("Machine Guid has changed [" + latestInventory.MachineGuid + "] vs [" + Inventory.Current.MachineGuid + "]");
            }

            // BASEBOARDSERIALNUMBER
            if (!latestInventory.BaseBoardSerialNumber.Equals(Inventory.Current.BaseBoardSerialNumber))
            {
                log.Info("Base Board Serial Number has changed [" + latestInventory.BaseBoardSerialNumber + "] vs [" + Inventory.Current.BaseBoardSerialNumber + "]");
            }

            // SYSTEMSERIALNUMBER
            if (!latestInventory.SystemSerialNumber.Equals(Inventory.Current.SystemSerialNumber))
            {
                log.Info("System Serial Number has changed [" + latestInventory.SystemSerialNumber + "] vs [" + Inventory.Current.SystemSerialNumber + "]");
            }

            // CPUID
            if (!latestInventory.ProcessorId.Equals(Inventory.Current.ProcessorId))
            {
                log.Info("Processor Id has changed [" + latestInventory.ProcessorId + "] vs [" + Inventory.Current.ProcessorId + "]");
            }

            // MEMORYDEVICESERIALNUMBER
            if (!latestInventory.MemoryDeviceSerialNumber.Equals(Inventory.Current.MemoryDeviceSerialNumber))
            {
                log.Info("Memory Device Serial Number has changed [" + latestInventory.MemoryDeviceSerialNumber + "] vs [" + Inventory.Current.MemoryDeviceSerialNumber + "]");
            }

            // TOTALPHYSICALMEMORY
            if (!latestInventory.TotalPhysicalMemory.Equals(Inventory.Current.TotalPhysicalMemory))
            {
                log.Info("Total Physical Memory has changed [" + latestInventory.TotalPhysicalMemory + "] vs [" + Inventory.Current.TotalPhysicalMemory + "]");
            }

            // SYSTEMHDDSERIALNUMBER
            if (!latestInventory.SystemDriveSerialNumber.Equals(Inventory.Current.SystemDriveSerialNumber))
            {
                log.Info("System Drive Serial Number has changed [" + latestInventory.SystemDriveSerialNumber + "] vs [" + Inventory.Current.SystemDriveSerialNumber + "]");
            }

            // CLOUDPROVIDER
            if (!latestInventory.CloudProvider.Equals(Inventory.Current.CloudProvider))
            {
                log.Info("Cloud Provider has changed [" + latestInventory.CloudProvider + "] vs [" + Inventory.Current.CloudProvider + "]");
            }

            // CLOUDID
            if (!latestInventory.CloudId.Equals(Inventory.Current.CloudId))
            {
                log.Info("Cloud Id has changed [" + latestInventory.CloudId + "] vs [" + Inventory.Current.CloudId + "]");
            }

            // CUSTOM
            if (!latestInventory.Custom.Equals(Inventory.Current.Custom))
            {
                log.Info("Custom has changed [" + latestInventory.Custom + "] vs [" + Inventory.Current.Custom + "]");
            }

            // Addresses are compared as sets with a subset test, so order and duplicates are
            // ignored. Only an address present in the latest inventory but absent now counts as a
            // change. For example, latest {A,B} against current {B,A,C} logs nothing, while latest
            // {A,D} against current {A,B} logs a change.
            var latestMacAddresses = new HashSet<string>(latestInventory.MacAddresses);
            var latestIpAddresses = new HashSet<string>(latestInventory.IpAddresses);

            var currentMacAddresses = new HashSet<string>(Inventory.Current.MacAddresses);
            var currentIpAddresses = new HashSet<string>(Inventory.Current.IpAddresses);

            // MACADDRESS
            if (!latestMacAddresses.IsSubsetOf(currentMacAddresses))
            {
                log.Info("MAC Addresses have changed [" + AsString(latestInventory.MacAddresses) + "] vs [" + AsString(Inventory.Current.MacAddresses) + "]");
            }

            // IPADDRESS
            if (!latestIpAddresses.IsSubsetOf(currentIpAddresses))
            {
                log.Info("IP Addresses have changed [" + AsString(latestInventory.IpAddresses) + "] vs [" + AsString(Inventory.Current.IpAddresses) + "]");
            }
        }

        /// <summary>
        /// Joins the list with commas for log output, so [a, b] becomes "a,b". A null or empty list
        /// gives an empty string.
        /// </summary>
        private static String AsString(List<string> list)
        {
            if (list == null || list.Count == 0)
            {
                return "";
            }

            return String.Join(",", list.ToArray());
        }
    }
}
