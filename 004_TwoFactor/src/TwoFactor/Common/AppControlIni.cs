using System.Text;
using IniParser;
using IniParser.Model;
using IniParser.Parser;

namespace TwoFactor.Common
{
	/// <summary>
	/// Reads AppControl.ini, trying UTF-16 and then UTF-8. The constructor throws when neither
	/// encoding yields a section.
	/// </summary>
	class AppControlIni
	{
		private FileIniDataParser parser;
		internal IniData Data;
		
		internal AppControlIni()
		{
			IniDataParser rawParser = new IniDataParser();
			rawParser.Configuration.SkipInvalidLines = true;
			// Entries are written as key=value, with no spaces around the equals sign.
			rawParser.Configuration.AssigmentSpacer = "";
			
			parser = new FileIniDataParser(rawParser);
			
			// We need to read as Unicode first. Otherwise, IniParser would remove null characters (which are a part of Unicode chars)
			Encoding encoding = Encoding.Unicode;
			Data = parser.ReadFile(Product.AppControlIniFilePath, encoding);
			// Zero sections is taken to mean the wrong encoding.
			if (Data.Sections.Count <= 0)
			{
				// AppControl.ini was not encoded in Unicode, but in UTF8
				encoding = Encoding.UTF8;
			
				Data = parser.ReadFile(Product.AppControlIniFilePath, encoding);
				if (Data.Sections.Count <= 0)
				{
					// Unusable AppControl.ini
					throw new System.Exception("Failed to parse 'AppControl.ini' file");
				}
			}
		}
	}
}
