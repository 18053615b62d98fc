using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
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

        /// <summary>
        /// The SMS gateway account the stand-in server accepts.
        /// </summary>
        internal const string TwilioAccountId = "AC0123456789abcdef0123456789abcdef";
        internal const string TwilioAuthToken = "0123456789abcdef0123456789abcdef";

        /// <summary>
        /// Where the stand-in server keeps the SMS it accepts.
        /// </summary>
        internal static string SentMessagesFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sent-messages.jsonl");

        private static Process server;
        private static int serverPort;

        [ModuleInitializer]
        internal static void Initialize()
        {
            string registry = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry");
            if (Directory.Exists(registry)) Directory.Delete(registry, true);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            Registry.SetValue(LicenseKey, "HttpOnly", 1);
            Flush(@"SOFTWARE\Digital River\License");
            // The browser stand-in, found as Mono looks for it (see stubs/xdg-open).
            string stubs = Path.Combine(RepositoryRoot, "stubs");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "browser") + Path.PathSeparator + stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("XDG_OPEN_RECORD", OpenedAddressesFile);
            File.Delete(OpenedAddressesFile);
            File.Delete(SentMessagesFile);
        }

        /// <summary>
        /// Where the browser stand-in records the addresses it is asked to open.
        /// </summary>
        internal static string OpenedAddressesFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "opened-addresses.log");

        /// <summary>
        /// Whether the browser stand-in is asked to open the address, within ten seconds.
        /// </summary>
        internal static bool Opened(string address)
        {
            Func<bool> opened = () => File.Exists(OpenedAddressesFile) && File.ReadAllLines(OpenedAddressesFile).Contains(address);
            WaitFor(opened);
            return opened();
        }

        /// <summary>
        /// Runs a program of this repository the way a user does, with mono, and returns its exit
        /// code. A program still running after the timeout is stopped and gives -1.
        /// </summary>
        internal static int Run(string program, string arguments, int timeoutSeconds = 60)
        {
            using (var process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program) + "\" " + arguments) { UseShellExecute = false }))
            {
                if (process.WaitForExit(timeoutSeconds * 1000))
                {
                    return process.ExitCode;
                }
                process.Kill();
                return -1;
            }
        }

        /// <summary>
        /// Answers the dialogs a test opens, in order: each step acts on the next form of its type
        /// that is on top (shown and not disabled by a dialog over it), from the message loop of
        /// whatever modal dialog is showing.
        /// </summary>
        internal static void Script(params (string Form, Action<Form> Act)[] steps)
        {
            int next = 0;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == steps[next].Form && f.Visible && f.Enabled);
                if (form != null)
                {
                    Action<Form> act = steps[next].Act;
                    if (++next == steps.Length) timer.Stop();
                    // Acted on after this tick, so that a dialog the action opens does not hold the
                    // timer.
                    form.BeginInvoke(act, form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// A step that notes the text of a message box and presses one of its buttons.
        /// </summary>
        internal static (string, Action<Form>) Box(string button, List<string> texts = null)
        {
            return ("MessageBoxForm", form =>
            {
                texts?.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                form.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            });
        }

        /// <summary>
        /// A step that picks a file in an open file dialog.
        /// </summary>
        internal static (string, Action<Form>) ChooseFile(string path)
        {
            return ("DialogForm", form =>
            {
                form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                form.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
        }

        /// <summary>
        /// Which activation dialog the action opens (it is closed at once), or null.
        /// </summary>
        internal static string ActivationDialogOpenedBy(Action action)
        {
            return DialogOpenedBy(action, f => f is OneLicense.LicenseActivationForm || f is OneLicense.LicenseOfflineActivationForm);
        }

        /// <summary>
        /// Which form of those the filter takes the action opens (it is closed at once), or null.
        /// </summary>
        internal static string DialogOpenedBy(Action action, Func<Form, bool> isDialog)
        {
            string opened = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && isDialog(f));
                if (form != null)
                {
                    timer.Stop();
                    opened = form.GetType().Name;
                    form.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return opened;
        }

        /// <summary>
        /// Lets the message loop run until the condition holds, for at most ten seconds.
        /// </summary>
        internal static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Calls a private event handler of a control, as a click on it does.
        /// </summary>
        internal static void Click(object control, string handler)
        {
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { control, EventArgs.Empty });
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
                server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(RepositoryRoot, "stubs", "standin-server.py") + "\" --port " + serverPort + " --parent " + Process.GetCurrentProcess().Id
                    + " --twilio-account " + TwilioAccountId + ":" + TwilioAuthToken + " --messages \"" + SentMessagesFile + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });
                server.StandardOutput.ReadLine();
            }
            OneLicense.ProxyCommand.Execute(new[] { "/proxy", "/set", "/host", "127.0.0.1", "/port", serverPort.ToString() });
            Flush(@"SOFTWARE\Digital River\proxy");
            return serverPort;
        }

        /// <summary>
        /// Mono writes a changed registry key to disk a few seconds later; a program started at once
        /// would not see the change yet. This writes it now.
        /// </summary>
        internal static void Flush(string machineSubKey)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(machineSubKey, true))
            {
                key.Flush();
            }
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
