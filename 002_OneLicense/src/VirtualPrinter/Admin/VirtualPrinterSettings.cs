/*
 * Stores the tool's own settings in a UTF-16 INI file under the shared files folder. Reading
 * builds the defaults and merges the file over them, so a missing file or key falls back to its
 * default. Writing takes a named mutex, rereads the file, changes one key and writes the whole
 * file back.
 */
using IniParser;
using IniParser.Model;
using System;
using System.IO;
using System.Text;
using System.Threading;
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
    class VirtualPrinterSettingsSection
    {
        internal const string Global = "Global";
    }

    class VirtualPrinterSettingsKey
    {
        internal const string RunToolOnLogon = "RunToolOnLogon";
    }

    class VirtualPrinterSettings
    {
        internal static readonly string DefaultRunToolOnLogon = "No";

        /// <summary>
        /// Name of the mutex that serializes writers of the settings file across processes.
        /// </summary>
        private const string MutexName = "2A48ABFB-A82A-46D6-8716-FCE552CF7A9D";
        private const string SettingsFileName = "vpsettings.ini";
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("VirtualPrinterSettings");

        private static string FilePath;

        private FileIniDataParser parser;
        private IniParser.Model.IniData values;

        /// <summary>
        /// Runs once before first use: it fixes the file path and creates the folder so later
        /// writes do not fail on a missing directory.
        /// </summary>
        static VirtualPrinterSettings()
        {
            FilePath = Path.Combine(Product.UserDesktopFilesPath, SettingsFileName);
            if (!Directory.Exists(Product.UserDesktopFilesPath))
            {
                Directory.CreateDirectory(Product.UserDesktopFilesPath);
            }
        }

        /// <summary>
        /// Both reading and writing use Encoding.Unicode; the two must match for the file to
        /// round-trip.
        /// </summary>
        internal VirtualPrinterSettings()
        {
            parser = new FileIniDataParser();

            values = GetDefaultData();

            if (File.Exists(FilePath))
            {
                IniData fileValues = parser.ReadFile(FilePath, Encoding.Unicode);
                values.Merge(fileValues);
            }
        }

        /// <summary>
        /// An empty stored value falls back to the default, No.
        /// </summary>
        internal string GetRunToolOnLogon()
        {
            string runToolOnLogon = values[VirtualPrinterSettingsSection.Global][VirtualPrinterSettingsKey.RunToolOnLogon];
            if (string.IsNullOrEmpty(runToolOnLogon))
            {
                runToolOnLogon = VirtualPrinterSettings.DefaultRunToolOnLogon;
                log.Debug("Issuer value is empty - default value: " + runToolOnLogon);
            }

            return runToolOnLogon;
        }

        /// <summary>
        /// Empty input is ignored. Under the mutex it builds a fresh instance, so changes that
        /// other processes wrote since this one loaded are kept, then it writes the whole file. If
        /// the mutex is not acquired within 30 seconds, the value is dropped and only logged.
        /// </summary>
        internal static void SetRunToolOnLogon(string runToolOnLogon)
        {
            if (string.IsNullOrEmpty(runToolOnLogon))
            {
                return;
            }

            using (var globalMutex = new Mutex(false, MutexName))
            {
                if (globalMutex.WaitOne(TimeSpan.FromSeconds(30), false))
                {
                    try
                    {
                        VirtualPrinterSettings settings = new VirtualPrinterSettings();

                        settings.values[VirtualPrinterSettingsSection.Global][VirtualPrinterSettingsKey.RunToolOnLogon] = runToolOnLogon;

                        settings.parser.WriteFile(FilePath, settings.values, Encoding.Unicode);
                    }
                    catch (Exception e)
                    {
                        log.Error("An error occured while setting RunToolOnLogon");
                        log.Error(e);
                    }
                    finally
                    {
                        globalMutex.ReleaseMutex();
                    }
                }
                else
                {
                    log.Error("Failed to acquire exclusive access to the virtual printer settings file");
                }
            }
        }

        private static IniData GetDefaultData()
        {
            IniData iniData = new IniData();
            iniData.Sections.AddSection(VirtualPrinterSettingsSection.Global);

            iniData[VirtualPrinterSettingsSection.Global].AddKey(VirtualPrinterSettingsKey.RunToolOnLogon, DefaultRunToolOnLogon);

            return iniData;
        }
    }
}
