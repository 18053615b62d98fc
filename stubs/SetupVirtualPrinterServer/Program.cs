// Stand-in for Setup-VirtualPrinter-Server.exe, the Virtual Printer driver setup: it installs
// nothing. It appends its arguments, one run per line, to setup-calls.log beside itself and
// exits 0.
using System;
using System.IO;
using System.Reflection;

namespace SetupVirtualPrinterServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            string log = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "setup-calls.log");
            File.AppendAllText(log, string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
