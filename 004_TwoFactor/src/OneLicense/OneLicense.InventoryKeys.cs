using System;
using System.Security.Cryptography;
using Microsoft.Win32;

using IniParser;
using IniParser.Exceptions;
using IniParser.Model;

namespace OneLicense {
	class InventorySection {
		internal static string Inventory = "Inventory";
	}

	/// <summary>
	/// Keys are matched by these strings, not by member names. MachineGuid, for example, is stored
	/// as WINDOWSID. Changing a string stops earlier saved entries from being found.
	/// </summary>
	class InventoryKey {
		internal static string Version = "VERSION";
		internal static string ComputerName = "COMPUTERNAME";
		internal static string MachineGuid = "WINDOWSID";
		internal static string BaseBoard = "BOARD";
		internal static string Bios = "BIOS";
		internal static string Processor = "CPU";
		internal static string Memory = "MEMORY";
		internal static string MemorySize = "MEMORYSIZE";
		internal static string SystemDrive = "DISK";
		internal static string SystemDriveSize = "DISKSIZE";
		internal static string MacAddresses = "MAC";
		internal static string IpAddresses = "IP";
		internal static string CloudProvider = "CLOUD";
		internal static string CloudId = "CLOUDID";
		internal static string Custom = "CUSTOM";
	}
}
