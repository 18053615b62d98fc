using IniParser.Model;

namespace TwoFactor.Common
{
	/// <summary>
	/// How this server takes part in two-factor authentication, kept in controllers.ini: its role
	/// ("Authentication" for the gateway that authenticates itself, "Application" for an
	/// application server, empty when 2FA is off) and the address of the authentication server an
	/// application server relies on (empty otherwise).
	/// </summary>
	internal class ControllersSettings
	{
		private const string Section = "Global";
		private static readonly SettingsFile file = new SettingsFile("controllers.ini", "1C2B3A49-5867-4D3E-9F8A-7B6C5D4E3F2A");

		private readonly IniData values;

		internal ControllersSettings()
		{
			values = file.Read(GetDefaultData());
		}

		internal string GetController()
		{
			return values[Section]["Controller"] ?? "";
		}

		internal static void SetController(string url)
		{
			file.Update(GetDefaultData(), data => data[Section]["Controller"] = url ?? "");
		}

		internal static void SetRole(string role)
		{
			file.Update(GetDefaultData(), data => data[Section]["Role"] = role ?? "");
		}

		private static IniData GetDefaultData()
		{
			IniData iniData = new IniData();
			iniData.Sections.AddSection(Section);
			iniData[Section].AddKey("Role", "");
			iniData[Section].AddKey("Controller", "");
			return iniData;
		}
	}
}
