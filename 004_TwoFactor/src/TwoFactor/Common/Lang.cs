using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using IniParser;
using IniParser.Model;

namespace TwoFactor.Common
{
	/// <summary>
	/// A language that has a lang*.ini file. Lang objects sort by native name, and ToString returns
	/// that name.
	/// </summary>
	class Lang : IComparable
	{
		internal string Name;
		internal string Code;
		
		internal Lang(string name, string code)
		{
			Name = name;
			Code = code;
		}
		
		private static Dictionary<string, Lang> _langs;
		internal static Dictionary<string, Lang> AvailableLangs
		{
			get
			{
				if (_langs == null)
				{
					_langs = new Dictionary<string, Lang>();
					
					// The folder is scanned once and cached, so files added later are not seen.
					foreach (var file in Directory.GetFiles(Product.UserDesktopFilesPath, "lang*.ini", SearchOption.TopDirectoryOnly))
					{
						// A file whose code maps to no culture throws and is skipped. A second
						// file for the same tag (e.g. languk.ini and langen.ini, both "en") throws
						// on Add and is skipped too.
						try
						{
							Regex r = new Regex("lang([a-zA-Z\\-]+)\\.ini");
							
							string melvovoCode = r.Match(file).Groups[1].Value;
							string isoCode = GetIsoCodeFor(melvovoCode);
							string name = CultureInfo.GetCultureInfoByIetfLanguageTag(isoCode).NativeName;
							// For example, "français" becomes "Français".
							name = Char.ToUpper(name[0]) + name.Substring(1);
							
							_langs.Add(isoCode, new Lang(name, isoCode));
						}
						catch
						{
							continue;
						}
					}
				}
				
				return _langs;
			}
		}
		
		internal static string Current
		{
			get { return _getCurrentLang(); }
		}

		private static IniData _defaultData, _langData;
		/// <summary>
		/// Both data sets load on the first call and are never reloaded, so a language change needs
		/// a restart. The lookup order is the current language, then English, then the key
		/// upper-cased, e.g. "Home" gives "HOME".
		/// </summary>
		internal static string Translate(string section, string name)
		{
			if (_defaultData == null)
			{
				_defaultData = _getData(_getDefaultLang());
			}
			if (_langData == null)
			{
				_langData = _getData(_getCurrentLang());
			}

			string translation = name.ToUpper();
			
			if (_langData[section] != null  && _langData[section][name] != null)
			{
				// Lang [section].[name]
				translation = _langData[section][name];
			}
			else if (_defaultData[section] != null && _defaultData[section][name] != null)
			{
				// Default lang (en) [section].[name]
				translation = _defaultData[section][name];
			}
			// else => "NAME" as default

			return translation;
		}

		/// <summary>
		/// Resolution order: the [localisation] lang entry of AppControl.ini, then the OS culture,
		/// then its parent culture, then "en". Any failure reading the ini is ignored.
		/// </summary>
		private static string _getCurrentLang()
		{
			string lang = null;
			
			try
			{
				AppControlIni appControl = new AppControlIni();
				lang = appControl.Data["localisation"]["lang"];
				// "languk.ini" becomes "uk", and then "en" below.
				lang = lang.Replace("lang", "").Replace(".ini", "");
				lang = GetIsoCodeFor(lang);
			}
			catch
			{
				// Cannot read file => take default
			}
			
			if (string.IsNullOrEmpty(lang) || AvailableLangs.ContainsKey(lang) == false)
			{
				// Fallback on the operating system language, lower-cased like the keys (zh-CN => zh-cn)
				lang = Thread.CurrentThread.CurrentCulture.IetfLanguageTag.ToLowerInvariant();
				if (AvailableLangs.ContainsKey(lang) == false && Thread.CurrentThread.CurrentCulture.Parent != null)
				{
					// Fallback on the parent culture
					lang = Thread.CurrentThread.CurrentCulture.Parent.IetfLanguageTag.ToLowerInvariant();
					// E.g.: fr-CH(fr-Switzerland) => fr
				}
			}
			
			// Default
			if (AvailableLangs.ContainsKey(lang) == false)
			{
				lang = _getDefaultLang();
			}

			return lang;
		}
		private static string _getDefaultLang() { return "en"; }
		
		/// <summary>
		/// Maps file codes to IETF tags. GetMelvoVoCodeFor must stay its exact inverse: "uk" means
		/// English as a file code but Ukrainian as a tag, which maps to "langkr.ini".
		/// </summary>
		private static string GetIsoCodeFor(string melvovoCode)
		{
			switch (melvovoCode)
			{
				case "am": return "hy"; // Armenian
				case "ch": return "zh-cn"; // Chinese
				case "cz": return "cs"; // Czech
				case "du": return "nl"; // Dutch
				case "gr": return "de"; // German
				case "jp": return "ja"; // Japanese
				case "kr": return "uk"; // Korean => Ukrainian(ISO language name)
				case "po": return "pt"; // Portuguese
				case "pt": return "pt-br"; // Portuguese (Brazilian)
				case "tw": return "zh-tw"; // Taiwanese
				case "uk": return "en"; // English
				default: return melvovoCode;
			}
		}
		private static string GetMelvoVoCodeFor(string isoCode)
		{
			switch (isoCode)
			{
				case "hy": return "am"; // Armenian
				case "zh-cn": return "ch"; // Chinese
				case "cs": return "cz"; // Czech
				case "nl": return "du"; // Dutch
				case "de": return "gr"; // German
				case "ja": return "jp"; // Japanese
				case "uk": return "kr"; // Korean => Ukrainian(ISO language name)
				case "pt": return "po"; // Portuguese
				case "pt-br": return "pt"; // Portuguese (Brazilian)
				case "zh-tw": return "tw"; // Taiwanese
				case "en": return "uk"; // English
				default: return isoCode;
			}
		}

		/// <summary>
		/// If the file is missing, English is used. If that is missing too, the data is empty and
		/// Translate returns upper-cased keys.
		/// </summary>
		private static IniData _getData(string isoLanguageName)
		{
			string langFile = Path.Combine(Product.UserDesktopFilesPath, "lang" + GetMelvoVoCodeFor(isoLanguageName) + ".ini");
			
			if (File.Exists(langFile) == false)
			{
				// Fallback on English if language file not found
				langFile = Path.Combine(Product.UserDesktopFilesPath, "languk.ini");
				
				if (File.Exists(langFile) == false)
				{
					// Language file not found => empty data
					return new IniData();
				}
			}

			return new FileIniDataParser().ReadFile(langFile);
		}

		public override string ToString() { return Name; }

		public int CompareTo(Object obj)
		{
			// A null argument also throws, because "is" is false for null.
			if (obj is Lang == false)
			{
				throw new ArgumentException();
			}

			return Name.CompareTo(((Lang)obj).Name);
		}
	}
}
