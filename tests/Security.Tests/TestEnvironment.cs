using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Xunit;

// Tests share the registry, the working directory and the stand-in server.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Security.Tests
{
    /// <summary>
    /// Runs before any test: Mono keeps HKEY_LOCAL_MACHINE in a folder of this run's own, and the
    /// licence API talks plain HTTP so that the stand-in server can answer through the proxy.
    /// </summary>
    internal static class TestEnvironment
    {
        internal const string LicenseKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\License";

        internal static readonly string RepositoryRoot = FindRepositoryRoot();

        private static Process server;
        private static int serverPort;

        [ModuleInitializer]
        internal static void Initialize()
        {
            string registry = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry");
            if (Directory.Exists(registry)) Directory.Delete(registry, true);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            Registry.SetValue(LicenseKey, "HttpOnly", 1);
        }

        /// <summary>
        /// Starts the stand-in server once and points the licence proxy at it. Returns its port.
        /// </summary>
        internal static int StartStandInServer()
        {
            if (server == null)
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                serverPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(RepositoryRoot, "stubs", "standin-server.py") + "\" --port " + serverPort + " --parent " + Process.GetCurrentProcess().Id)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });
                server.StandardOutput.ReadLine();
            }
            OneLicense.ProxyCommand.Execute(new[] { "/proxy", "/set", "/host", "127.0.0.1", "/port", serverPort.ToString() });
            return serverPort;
        }

        private static string FindRepositoryRoot()
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(directory, "Security.sln")))
            {
                directory = Path.GetDirectoryName(directory.TrimEnd(Path.DirectorySeparatorChar));
            }
            return directory;
        }
    }
}
