using System.IO;
using System.Text;
using IniParser;
using IniParser.Model;

namespace RDS_Knight_Common
{
    /// <summary>
    /// An INI file of RDS-Knight's program folder, read over its defaults and written back whole.
    /// </summary>
    internal static class SettingsFile
    {
        private static readonly FileIniDataParser parser = new FileIniDataParser();

        /// <summary>
        /// The defaults with the file's values over them; keys absent from the file keep their
        /// defaults.
        /// </summary>
        internal static IniData Read(string fileName, IniData defaults)
        {
            if (File.Exists(fileName))
            {
                defaults.Merge(parser.ReadFile(fileName, Encoding.UTF8));
            }
            return defaults;
        }

        internal static void Write(string fileName, IniData values)
        {
            string folder = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            parser.WriteFile(fileName, values, Encoding.UTF8);
        }
    }
}
