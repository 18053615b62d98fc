/*
 * Collects machine identity values, either read live from the registry, WMI and network interfaces
 * or loaded from an ini file, and reduces them to one SHA-256 hex string that serves as the
 * hardware id. Every view of the data (hash, saved file, comparison, text dump) goes through the
 * same key/value dictionary built by GetEntries, so a field added there changes all four at once.
 * The live reading is made once per process and cached in Current. A saved inventory is checked
 * against the live one with CompareTo, where the address lists only have to keep their saved
 * members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using IniParser;
using IniParser.Model;
using IniParser.Parser;
using log4net;

namespace OneLicense
{
    /// <summary>
    /// The hardware inventory that a unified license is bound to: this machine's (Current), or one
    /// saved to an inventory.ini file. Values that only Windows provides come out empty elsewhere.
    /// </summary>
    internal class Inventory
    {
        /// <summary>
        /// Version of the inventory format written by Save.
        /// </summary>
        private const string FormatVersion = "1";

        /// <summary>
        /// Filled on the first read of Current and kept for the process lifetime, so hardware or
        /// address changes after that are not seen through Current.
        /// </summary>
        private static Inventory _current;

        internal static Inventory Current
        {
            get
            {
                if (_current == null)
                {
                    _current = ReadMachine();
                }
                return _current;
            }
        }

        /// <summary>
        /// Every field starts empty, so a value that is never read or loaded hashes and saves as an
        /// empty string.
        /// </summary>
        internal string Version = "";
        internal string ComputerName = "";
        internal string MachineGuid = "";
        internal string BaseBoardSerialNumber = "";
        internal string SystemSerialNumber = "";
        internal string ProcessorId = "";
        internal string MemoryDeviceSerialNumber = "";
        internal string TotalPhysicalMemory = "";
        internal string SystemDriveSerialNumber = "";
        internal List<string> MacAddresses = new List<string>();
        internal List<string> IpAddresses = new List<string>();
        internal string CloudProvider = "";
        internal string CloudId = "";
        internal string Custom = "";

        private Inventory()
        {
        }

        /// <summary>
        /// Reads an inventory saved by Save. A key missing from the file reads as empty.
        /// </summary>
        internal Inventory(string fileName)
        {
            IniData data = CreateParser().ReadFile(fileName, Encoding.UTF8);
            // A file without the inventory section yields an inventory whose values are all empty.
            KeyDataCollection keys = data[InventorySection.Inventory] ?? new KeyDataCollection();
            Func<string, string> read = key => keys[key] ?? "";

            Version = read(InventoryKey.Version);
            ComputerName = read(InventoryKey.ComputerName);
            MachineGuid = read(InventoryKey.MachineGuid);
            BaseBoardSerialNumber = read(InventoryKey.BaseBoard);
            SystemSerialNumber = read(InventoryKey.Bios);
            ProcessorId = read(InventoryKey.Processor);
            MemoryDeviceSerialNumber = read(InventoryKey.Memory);
            TotalPhysicalMemory = read(InventoryKey.MemorySize);
            SystemDriveSerialNumber = read(InventoryKey.SystemDrive);
            // The lists were saved comma-joined; an empty value gives an empty list.
            MacAddresses = SplitList(read(InventoryKey.MacAddresses));
            IpAddresses = SplitList(read(InventoryKey.IpAddresses));
            CloudProvider = read(InventoryKey.CloudProvider);
            CloudId = read(InventoryKey.CloudId);
            Custom = read(InventoryKey.Custom);
        }

        /// <summary>
        /// SHA-256 of every inventory value, in hexadecimal. The address lists are sorted first, so
        /// their order does not change the hash.
        /// </summary>
        internal string Hash
        {
            get
            {
                var text = new StringBuilder();
                // Each entry adds one line of the form key=value ending in '\n'; any change to a
                // key name, a value, or the set of entries gives a different hash.
                foreach (KeyValuePair<string, string> entry in GetEntries())
                {
                    text.Append(entry.Key).Append('=').Append(entry.Value).Append('\n');
                }
                using (SHA256 sha = SHA256.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()));
                    // BitConverter gives uppercase pairs joined by dashes; removing them leaves 64
                    // uppercase hex characters for the 32-byte digest.
                    return BitConverter.ToString(hash).Replace("-", "");
                }
            }
        }

        /// <summary>
        /// The id the license server binds a license to: the inventory hash, which a license's
        /// HardwareID must equal.
        /// </summary>
        internal string HardwareId
        {
            // Because the id is the whole hash, a change of computer name or of any IPv4 address
            // also changes it.
            get { return Hash; }
        }

        internal void Save(string fileName)
        {
            var data = new IniData();
            data.Sections.AddSection(InventorySection.Inventory);
            foreach (KeyValuePair<string, string> entry in GetEntries())
            {
                // Keys are written with the lists already sorted and comma-joined, which is the
                // form the file constructor splits back.
                data[InventorySection.Inventory].AddKey(entry.Key, entry.Value);
            }
            CreateParser().WriteFile(fileName, data, Encoding.UTF8);
        }

        /// <summary>
        /// Whether this (saved) inventory still describes the other one (usually this machine). The
        /// address lists compare as sets: every saved address must still be present, and added ones
        /// are no change. InventoryChecker logs the differences; log only gets the verdict.
        /// </summary>
        internal bool CompareTo(Inventory other, ILog log = null)
        {
            Dictionary<string, string> otherEntries = other.GetEntries();
            // Both dictionaries come from GetEntries, so the indexer always finds the key; values
            // compare by exact, case-sensitive string equality, Version included.
            bool isSame = GetEntries()
                .Where(entry => entry.Key != InventoryKey.MacAddresses && entry.Key != InventoryKey.IpAddresses)
                .All(entry => entry.Value.Equals(otherEntries[entry.Key]))
                && new HashSet<string>(MacAddresses).IsSubsetOf(other.MacAddresses)
                && new HashSet<string>(IpAddresses).IsSubsetOf(other.IpAddresses);
            ProxyLogger.Debug("Inventory is the same: " + isSame, log);
            return isSame;
        }

        /// <summary>
        /// Whether this machine is a virtual machine, judged from its manufacturer and model.
        /// </summary>
        internal static bool GetIsVirtualMachine(ILog log)
        {
            // WMI is queried again here rather than taken from the cached inventory.
            string manufacturer = ReadWmi(WmiComputerInfo.GetComputerManufacturer);
            string model = ReadWmi(WmiComputerInfo.GetComputerModel);
            string text = (manufacturer + " " + model).ToLowerInvariant();
            // Reading Current may trigger the first full machine reading; a detected cloud alone
            // is enough to count as virtual.
            bool isVirtual = !string.IsNullOrEmpty(Current.CloudProvider)
                || new[] { "virtual", "vmware", "qemu", "kvm", "xen", "bochs", "parallels" }.Any(text.Contains);
            ProxyLogger.Info("Manufacturer: [" + manufacturer + "] Model: [" + model + "] Virtual machine: " + isVirtual, log);
            return isVirtual;
        }

        public override string ToString()
        {
            // The lines match the hash input except for the platform newline and the missing final
            // newline, so hashing this text does not reproduce Hash.
            return string.Join(Environment.NewLine, GetEntries().Select(e => e.Key + "=" + e.Value).ToArray());
        }

        private Dictionary<string, string> GetEntries()
        {
            // A new dictionary on every call; sorting the lists ordinally before joining makes the
            // result independent of interface enumeration order.
            return new Dictionary<string, string>
            {
                [InventoryKey.Version] = Version,
                [InventoryKey.ComputerName] = ComputerName,
                [InventoryKey.MachineGuid] = MachineGuid,
                [InventoryKey.BaseBoard] = BaseBoardSerialNumber,
                [InventoryKey.Bios] = SystemSerialNumber,
                [InventoryKey.Processor] = ProcessorId,
                [InventoryKey.Memory] = MemoryDeviceSerialNumber,
                [InventoryKey.MemorySize] = TotalPhysicalMemory,
                [InventoryKey.SystemDrive] = SystemDriveSerialNumber,
                [InventoryKey.MacAddresses] = string.Join(",", MacAddresses.OrderBy(a => a, StringComparer.Ordinal).ToArray()),
                [InventoryKey.IpAddresses] = string.Join(",", IpAddresses.OrderBy(a => a, StringComparer.Ordinal).ToArray()),
                [InventoryKey.CloudProvider] = CloudProvider,
                [InventoryKey.CloudId] = CloudId,
                [InventoryKey.Custom] = Custom
            };
        }

        private static Inventory ReadMachine()
        {
            var inventory = new Inventory
            {
                Version = FormatVersion,
                ComputerName = Environment.MachineName,
                MachineGuid = (string)LicenseUtils.GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", ""),
                BaseBoardSerialNumber = ReadWmi(WmiComputerInfo.GetBaseBoardSerialNumber),
                SystemSerialNumber = ReadWmi(WmiComputerInfo.GetSystemSerialNumber),
                ProcessorId = (string)LicenseUtils.GetRegistryValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString", "")
            };

            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only loopback interfaces are skipped; interfaces that are down still contribute
                // their addresses.
                if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                // PhysicalAddress gives hex digits without separators, and an empty string for an
                // interface without a hardware address, which is skipped.
                string mac = networkInterface.GetPhysicalAddress().ToString();
                if (!string.IsNullOrEmpty(mac) && !inventory.MacAddresses.Contains(mac))
                {
                    inventory.MacAddresses.Add(mac);
                }
                // Only IPv4 addresses are kept; IPv6 addresses are left out of the inventory.
                foreach (UnicastIPAddressInformation address in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        inventory.IpAddresses.Add(address.Address.ToString());
                    }
                }
            }

            // ReadWmi never returns null, so lowercasing cannot fail here.
            string manufacturer = ReadWmi(WmiComputerInfo.GetComputerManufacturer).ToLowerInvariant();
            string model = ReadWmi(WmiComputerInfo.GetComputerModel).ToLowerInvariant();
            // The first matching test wins; only the Azure test also requires the model text.
            if (manufacturer.Contains("amazon"))
                inventory.CloudProvider = CloudProviders.Amazon;
            else if (manufacturer.Contains("microsoft") && model.Contains("virtual machine"))
                inventory.CloudProvider = CloudProviders.Azure;
            else if (manufacturer.Contains("google"))
                inventory.CloudProvider = CloudProviders.Google;
            else if (manufacturer.Contains("oracle"))
                inventory.CloudProvider = CloudProviders.Oracle;
            else if (manufacturer.Contains("digitalocean"))
                inventory.CloudProvider = CloudProviders.DigitalOcean;
            else if (manufacturer.Contains("alibaba"))
                inventory.CloudProvider = CloudProviders.Alibaba;
            // On these clouds the system UUID is the instance's id.
            if (!string.IsNullOrEmpty(inventory.CloudProvider))
                inventory.CloudId = inventory.SystemSerialNumber;

            return inventory;
        }

        /// <summary>
        /// WmiComputerInfo answers "" on a failed query, but where WMI is missing altogether its
        /// searchers cannot even be created; that also reads as "".
        /// </summary>
        private static string ReadWmi(Func<string> query)
        {
            // Only a null result and a TypeInitializationException are turned into ""; any other
            // exception reaches the caller.
            try
            {
                return query() ?? "";
            }
            catch (TypeInitializationException)
            {
                return "";
            }
        }

        private static List<string> SplitList(string value)
        {
            // Empty pieces are dropped, so "a,,b" gives [a, b] and "" gives an empty list.
            return value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static FileIniDataParser CreateParser()
        {
            // An empty AssigmentSpacer writes key=value with no spaces around the equals sign.
            return new FileIniDataParser(new IniDataParser { Configuration = { AssigmentSpacer = "" } });
        }
    }
}
