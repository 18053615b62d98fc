/*
 * Loads a UTF-8 INI file once, when the reader is built, and answers section/key lookups from that
 * parsed copy, so later changes to the file are not seen.
 */
using System;
using System.Text;

using IniParser;
using IniParser.Model;

namespace OneLicense
{
    internal class IniFileReader
    {
        private readonly IniData data;

        internal IniFileReader(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("fileName is null or empty");
            }
            
            FileIniDataParser parser = new FileIniDataParser();
            data = parser.ReadFile(fileName, Encoding.UTF8);
        }

        internal string Get(string section, string key)
        {
            return data[section][key];
        }

        internal bool IsDefined(string section, string key)
        {
            // Checks the section first, so the key lookup only runs on a section that exists.
            return data.Sections.ContainsSection(section) && data[section].ContainsKey(key);
        }
    }
}
