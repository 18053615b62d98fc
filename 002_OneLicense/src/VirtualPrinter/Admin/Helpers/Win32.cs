/*
 * Declares kernel32's IsWow64Process. SetLastError lets callers read Marshal.GetLastWin32Error
 * when it returns false.
 */
using System;
using System.Runtime.InteropServices;

namespace VirtualPrinter.Admin.Helpers
{
    /// <summary>
    /// Advisable Process System Native name: https://docs.microsoft.com/en-us/windows/win32/ProcThread/process-functions
    /// </summary>
    internal static class Win32
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool IsWow64Process(IntPtr hProcess, out bool wow64Process);
    }
}
