using System.Collections.Generic;
using System.IO;
using IniParser;
using IniParser.Model;

namespace RDS_Knight_Common
{
    /// <summary>
    /// One of RDS-Knight's languages: a file lang\CODE.ini in its program folder, whose
    /// [Language] Name is shown for it. The chosen language is kept in the global settings.
    /// </summary>
    public class Lang
    {
        internal const string DefaultCode = "en";
        private const string Folder = "lang";

        private static Dictionary<string, Lang> availableLangs;
        private static string current;

        private readonly string name;
        private readonly IniData texts;

        public string Code { get; private set; }

        private Lang(string code, IniData texts)
        {
            Code = code;
            this.texts = texts;
            name = texts["Language"]?["Name"] ?? code;
        }

        /// <summary>
        /// The languages whose files are present, by code; read once.
        /// </summary>
        public static Dictionary<string, Lang> AvailableLangs
        {
            get
            {
                if (availableLangs == null)
                {
                    availableLangs = new Dictionary<string, Lang>();
                    if (Directory.Exists(Folder))
                    {
                        var parser = new FileIniDataParser();
                        foreach (string file in Directory.GetFiles(Folder, "*.ini"))
                        {
                            string code = Path.GetFileNameWithoutExtension(file);
                            availableLangs[code] = new Lang(code, parser.ReadFile(file));
                        }
                    }
                }
                return availableLangs;
            }
        }

        /// <summary>
        /// The code of the chosen language; English when the chosen one has no file.
        /// </summary>
        public static string Current
        {
            get
            {
                if (current == null)
                {
                    string code = GlobalSettings.Load().Values["Global"]["Language"];
                    current = AvailableLangs.ContainsKey(code) ? code : DefaultCode;
                }
                return current;
            }
            set
            {
                GlobalSettings settings = GlobalSettings.Load();
                settings.Values["Global"]["Language"] = value;
                settings.Save();
                current = AvailableLangs.ContainsKey(value) ? value : DefaultCode;
            }
        }

        /// <summary>
        /// The text in the chosen language, else in English, else the key itself.
        /// </summary>
        public static string Translate(string section, string key)
        {
            foreach (string code in new[] { Current, DefaultCode })
            {
                Lang lang;
                if (AvailableLangs.TryGetValue(code, out lang) && lang.texts[section]?[key] != null)
                {
                    return lang.texts[section][key];
                }
            }
            return key;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
