/*
 * Reads hardware identifiers through WMI queries on three searchers that are created once and
 * reused. Each getter returns the property from the last object the query yields, or an empty
 * string when there are none or the query fails. A failure in any getter sets one shared flag that
 * makes every getter return an empty string for the rest of the process.
 */
using System.Management;
using Microsoft.Win32;

namespace OneLicense
{
    internal static class WmiComputerInfo
    {
        // Having static instances will provide a huge performance boost

        private static readonly ManagementObjectSearcher systemSearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystemProduct");
        private static readonly ManagementObjectSearcher baseboardSearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BaseBoard");
        private static readonly ManagementObjectSearcher computerSearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystem");

        /// <summary>
        /// Set in every catch and never cleared, so after one failed query none of the getters
        /// query WMI again.
        /// </summary>
        private static bool hasFailed = false;

        internal static string GetSystemSerialNumber()
        {
            var uuid = "";

            try
            {
                if (!hasFailed)
                {
                    foreach (ManagementObject managementObject in systemSearcher.Get())
                    {
                        // A null property value makes ToString throw, which is caught and disables
                        // all later queries.
                        uuid = managementObject["UUID"].ToString();
                    }
                }
            }
            catch
            {
                hasFailed = true;
            }

            return uuid;
        }

        internal static string GetBaseBoardSerialNumber()
        {
            var serialNumber = "";

            try
            {
                if (!hasFailed)
                {
                    foreach (ManagementObject managementObject in baseboardSearcher.Get())
                    {
                        serialNumber = managementObject["SerialNumber"].ToString();
                    }
                }
            }
            catch
            {
                hasFailed = true;
            }

            return serialNumber;
        }

        internal static string GetComputerManufacturer()
        {
            var manufacturer = "";

            try
            {
                if (!hasFailed)
                {
                    foreach (ManagementObject managementObject in computerSearcher.Get())
                    {
                        manufacturer = managementObject["Manufacturer"].ToString();
                    }
                }
            }
            catch
            {
                hasFailed = true;
            }

            return manufacturer;
        }

        internal static string GetComputerModel()
        {
            var model = "";

            try
            {
                if (!hasFailed)
                {
                    // Shares computerSearcher with GetComputerManufacturer, and each call runs the
                    // query again rather than reusing an earlier result.
                    foreach (ManagementObject managementObject in computerSearcher.Get())
                    {
                        model = managementObject["Model"].ToString();
                    }
                }
            }
            catch
            {
                hasFailed = true;
            }

            return model;
        }
    }
}
