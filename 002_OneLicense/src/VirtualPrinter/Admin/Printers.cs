/*
 * Manages Windows printers through WMI's Win32_Printer class: it creates a printer with a driver
 * and port, checks by name whether one exists, deletes it, and makes it the default. Each method
 * connects its own impersonating scope on the default namespace, stores it in the shared static
 * field, and turns every exception into a false result. Adding and removing confirm their effect
 * by running the existence check afterwards.
 */
using System;
using System.Management;

namespace VirtualPrinter.Admin
{
    class Printers
    {
        /// <summary>
        /// Overwritten by every method on each call; no method reads a value left here by another.
        /// </summary>
        private static ManagementScope oManagementScope;

        /// <summary>
        /// Saves the new instance with UpdateOrCreate, so an existing printer with the same name is
        /// updated, not rejected. Success is judged by a fresh query, not by the Put call.
        /// </summary>
        internal static bool AddPrinter(string sPrinterName, string sDriverName, string sPortName, string sLocation = "", string sComment = "")
        {
            try
            {
                ConnectionOptions oConnectionOptions = new ConnectionOptions();
                oConnectionOptions.Impersonation = System.Management.ImpersonationLevel.Impersonate;

                oManagementScope = new ManagementScope(System.Management.ManagementPath.DefaultPath, oConnectionOptions);
                oManagementScope.Connect();

                // Allows 10 seconds to fetch the class definition; the final true asks for amended
                // qualifiers.
                ObjectGetOptions options = new ObjectGetOptions(null, System.TimeSpan.FromSeconds(10), true);
                ManagementClass objectMgmtClass = new ManagementClass(oManagementScope, new ManagementPath("Win32_Printer"), options);

                ManagementObject oNewPrinter = objectMgmtClass.CreateInstance();
                oNewPrinter["DriverName"] = sDriverName;
                oNewPrinter["PortName"] = sPortName;
                oNewPrinter["DeviceID"] = sPrinterName;
                oNewPrinter["Location"] = sLocation;
                oNewPrinter["Comment"] = sComment;

                PutOptions putOptions = new PutOptions();
                putOptions.Type = System.Management.PutType.UpdateOrCreate;
                oNewPrinter.Put(putOptions);

                return PrinterExists(sPrinterName);
            }
            catch
            { }

            return false;
        }

        /// <summary>
        /// Queries by DeviceID with the name escaped for WQL. A null name is queried as an empty
        /// string, and any WMI error yields false.
        /// </summary>
        internal static bool PrinterExists(string sPrinterName)
        {
            try
            {
                ConnectionOptions oConnectionOptions = new ConnectionOptions();
                oConnectionOptions.Impersonation = System.Management.ImpersonationLevel.Impersonate;

                oManagementScope = new ManagementScope(System.Management.ManagementPath.DefaultPath, oConnectionOptions);
                oManagementScope.Connect();

                SelectQuery oSelectQuery = new SelectQuery();
                oSelectQuery.QueryString = "SELECT * FROM Win32_Printer WHERE DeviceID = '" + EscapeWql(sPrinterName) + "'";

                ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oSelectQuery);
                return (oObjectSearcher.Get().Count > 0);
            }
            catch
            { }

            return false;
        }

        /// <summary>
        /// Deletes every printer that matches the name, then queries again. Returns false when
        /// nothing matched, when a delete threw, or when the printer still shows up.
        /// </summary>
        internal static bool RemovePrinter(string sPrinterName)
        {
            try
            {
                ConnectionOptions oConnectionOptions = new ConnectionOptions();
                oConnectionOptions.Impersonation = System.Management.ImpersonationLevel.Impersonate;

                oManagementScope = new ManagementScope(System.Management.ManagementPath.DefaultPath, oConnectionOptions);
                oManagementScope.Connect();

                SelectQuery oSelectQuery = new SelectQuery();
                oSelectQuery.QueryString = "SELECT * FROM Win32_Printer WHERE DeviceID = '" + EscapeWql(sPrinterName) + "'";

                ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oSelectQuery);
                
                ManagementObjectCollection oObjectCollection = oObjectSearcher.Get();

                if (oObjectCollection.Count != 0)
                {
                    foreach (ManagementObject oItem in oObjectCollection)
                    {
                        oItem.Delete();
                    }
                    return !PrinterExists(sPrinterName);
                }
            }
            catch
            { }

            return false;
        }

        /// <summary>
        /// Calls SetDefaultPrinter on each match and returns true once the calls complete, without
        /// reading the method's return value. No match or an exception gives false.
        /// </summary>
        internal static bool SetDefaultPrinter(string sPrinterName)
        {
            try
            {
                ConnectionOptions oConnectionOptions = new ConnectionOptions();
                oConnectionOptions.Impersonation = System.Management.ImpersonationLevel.Impersonate;

                oManagementScope = new ManagementScope(System.Management.ManagementPath.DefaultPath, oConnectionOptions);
                oManagementScope.Connect();

                SelectQuery oSelectQuery = new SelectQuery();
                oSelectQuery.QueryString = "SELECT * FROM Win32_Printer WHERE DeviceID = '" + EscapeWql(sPrinterName) + "'";

                ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oSelectQuery);

                ManagementObjectCollection oObjectCollection = oObjectSearcher.Get();

                if (oObjectCollection.Count != 0)
                {
                    foreach (ManagementObject oItem in oObjectCollection)
                    {
                        oItem.InvokeMethod("SetDefaultPrinter", new object[] { sPrinterName });
                    }
                    return true;
                }
            }
            catch
            { }

            return false;
        }

        /// <summary>
        /// Doubles backslashes before escaping single quotes; in the reverse order, the backslash
        /// added before a quote would itself be doubled. Example: Team's\A becomes Team\'s\\A.
        /// </summary>
        private static string EscapeWql(string sValue)
        {
            if (sValue == null)
            {
                return null;
            }
            return sValue.Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
