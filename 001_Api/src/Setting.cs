/*
 * Describes one named configuration entry, holding its raw string value and a flag for whether it
 * was ever configured, against a fixed catalogue of known names held in the string constants.
 * GetAllExisting builds a name-keyed dictionary with one blank entry per catalogue name.
 * GetSettingType maps a name to Text or Choice, and GetSettingTypeDetails gives each Choice name
 * its allowed raw values, joined by '|', followed by '#' and translated labels. Validate combines
 * the two: it skips unconfigured entries, checks Choice values against the raw list, then applies
 * integer or hexadecimal colour checks to a few Text names. Equality and hashing depend on Name
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TwoFactor.Common;

namespace Api {
	/// <summary>
	/// AppControl settings.
	/// </summary>
	public class Setting {
		/// <summary>
		/// Name of the setting.
		/// </summary>
		public string Name;
		/// <summary>
		/// Specifies wether the setting has ever been configured.
		/// Only configured settings are validated.
		/// </summary>
		public bool IsConfigured;

		/// <summary>
		/// These constant texts are both the dictionary keys in GetAllExisting and the case labels
		/// in GetSettingType and GetSettingTypeDetails. A new name therefore needs a case in all
		/// three places. Otherwise it is missing from the dictionary, or the two lookups reach
		/// their default branch and throw. The text before the first '-' groups the settings:
		/// appcontrol, floatingpanel, remoteappclient and html5client.
		/// </summary>
		public const string SettingAppcontrolSecurityAdmintoolcolor = "appcontrol-security-admintoolcolor";
		public const string SettingAppcontrolLocalisationLang = "appcontrol-localisation-lang";
		public const string SettingAppcontrolSecurityBlockmstsc = "appcontrol-security-blockmstsc";
		public const string SettingAppcontrolSecurityWebportalaccessrestrictions = "appcontrol-security-webportalaccessrestrictions";
		public const string SettingAppcontrolSecurityOnlylanrdp = "appcontrol-security-onlylanrdp";
		public const string SettingAppcontrolSecurityProgressbar = "appcontrol-security-progressbar";
		public const string SettingAppcontrolSecurityScreensaver = "appcontrol-security-screensaver";
		public const string SettingAppcontrolSecurityAlwaysdesktop = "appcontrol-security-alwaysdesktop";
		public const string SettingAppcontrolSecurityDefaultapppath = "appcontrol-security-defaultapppath";
		public const string SettingAppcontrolSecurityNodefaultapplication = "appcontrol-security-nodefaultapplication";
		public const string SettingAppcontrolSecurityTargetdirectory = "appcontrol-security-targetdirectory";
		public const string SettingAppcontrolSecurityTargetfolder = "appcontrol-security-targetfolder";
		public const string SettingAppcontrolSecurityBackgroundcolor = "appcontrol-security-backgroundcolor";
		public const string SettingAppcontrolSecurityVisualeffect = "appcontrol-security-visualeffect";
		public const string SettingAppcontrolIconsCopyallusersicons = "appcontrol-icons-copyallusersicons";
		public const string SettingAppcontrolSecurityWebexplorer = "appcontrol-security-webexplorer";
		/// <summary>
		/// The floating panel names repeat the word as a second segment, for example
		/// "floatingpanel-floatingpanel-display". The message names that follow use "messages" as
		/// their middle segment instead.
		/// </summary>
		public const string SettingFloatingpanelDisplay = "floatingpanel-floatingpanel-display";
		public const string SettingFloatingpanelOnlyicons = "floatingpanel-floatingpanel-onlyicons";
		public const string SettingFloatingpanelDisplaylogo = "floatingpanel-floatingpanel-displaylogo";
		public const string SettingFloatingpanelTitlecloseicons = "floatingpanel-floatingpanel-titlecloseicons";
		public const string SettingFloatingpanelBkgcolor = "floatingpanel-floatingpanel-bkgcolor";
		public const string SettingFloatingpanelTextcolor = "floatingpanel-floatingpanel-textcolor";
		public const string SettingFloatingpanelSlider = "floatingpanel-floatingpanel-slider";
		public const string SettingFloatingpanelDisplayicons = "floatingpanel-floatingpanel-displayicons";
		public const string SettingFloatingpanelFolder = "floatingpanel-floatingpanel-folder";
		public const string SettingFloatingpanelDesktop = "floatingpanel-floatingpanel-desktop";
		public const string SettingFloatingpanelSize = "floatingpanel-floatingpanel-size";
		public const string SettingFloatingpanelWindowstheme = "floatingpanel-floatingpanel-windowstheme";
		public const string SettingFloatingpanelPosition = "floatingpanel-floatingpanel-position";
		public const string SettingFloatingpanelMessagesMsg1 = "floatingpanel-messages-msg1";
		public const string SettingFloatingpanelMessagesMsg2 = "floatingpanel-messages-msg2";
		public const string SettingFloatingpanelMessagesMsg3 = "floatingpanel-messages-msg3";
		public const string SettingFloatingpanelMessagesMsg4 = "floatingpanel-messages-msg4";
		public const string SettingFloatingpanelMessagesMsg5 = "floatingpanel-messages-msg5";
		public const string SettingFloatingpanelMessagesMsg6 = "floatingpanel-messages-msg6";
		public const string SettingFloatingpanelMessagesMsg7 = "floatingpanel-messages-msg7";
		public const string SettingFloatingpanelMessagesLogoff = "floatingpanel-messages-logoff";
		/// <summary>
		/// The remote app client names have only two segments, for example "remoteappclient-port".
		/// Port, width and height are the ones in this group that Validate checks as integers.
		/// </summary>
		public const string SettingRemoteappclientShowinstallpopin = "remoteappclient-showinstallpopin";
		public const string SettingRemoteappclientServer = "remoteappclient-server";
		public const string SettingRemoteappclientPort = "remoteappclient-port";
		public const string SettingRemoteappclientUser = "remoteappclient-user";
		public const string SettingRemoteappclientPwd = "remoteappclient-pwd";
		public const string SettingRemoteappclientDomain = "remoteappclient-domain";
		public const string SettingRemoteappclientSpeed = "remoteappclient-speed";
		public const string SettingRemoteappclientApppath = "remoteappclient-apppath";
		public const string SettingRemoteappclientWallp = "remoteappclient-wallp";
		public const string SettingRemoteappclientMode = "remoteappclient-mode";
		public const string SettingRemoteappclientColor = "remoteappclient-color";
		public const string SettingRemoteappclientFullscreen = "remoteappclient-fullscreen";
		public const string SettingRemoteappclientWidth = "remoteappclient-width";
		public const string SettingRemoteappclientHeight = "remoteappclient-height";
		public const string SettingRemoteappclientSmartsizing = "remoteappclient-smartsizing";
		public const string SettingRemoteappclientDualscreen = "remoteappclient-dualscreen";
		public const string SettingRemoteappclientSpan = "remoteappclient-span";
		public const string SettingRemoteappclientDisk = "remoteappclient-disk";
		public const string SettingRemoteappclientSelectdisk = "remoteappclient-selectdisk";
		public const string SettingRemoteappclientPrinter = "remoteappclient-printer";
		public const string SettingRemoteappclientPrintmode = "remoteappclient-printmode";
		public const string SettingRemoteappclientCom = "remoteappclient-com";
		public const string SettingRemoteappclientSmartcard = "remoteappclient-smartcard";
		public const string SettingRemoteappclientUsb = "remoteappclient-usb";
		public const string SettingRemoteappclientSound = "remoteappclient-sound";
		public const string SettingRemoteappclientAlttab = "remoteappclient-alttab";
		public const string SettingRemoteappclientLocaltb = "remoteappclient-localtb";
		/// <summary>
		/// The HTML5 client names also have two segments, and every one of them is a Choice setting
		/// in GetSettingType.
		/// </summary>
		public const string SettingHtml5clientShowmainmenu = "html5client-showmainmenu";
		public const string SettingHtml5clientFiletransfer = "html5client-filetransfer";
		public const string SettingHtml5clientCtraltdel = "html5client-ctraltdel";
		public const string SettingHtml5clientDefaultcolor = "html5client-defaultcolor";
		public const string SettingHtml5clientConnectiontimeout = "html5client-connectiontimeout";
		public const string SettingHtml5clientNowarnings = "html5client-nowarnings";
		public const string SettingHtml5clientSoftmobilekeyboard = "html5client-softmobilekeyboard";
		public const string SettingHtml5clientShowbuttonprefersoft = "html5client-showbuttonprefersoft";
		public const string SettingHtml5clientShowinputbutton = "html5client-showinputbutton";
		public const string SettingHtml5clientPlaysound = "html5client-playsound";

		/// <summary>
		/// Value of the setting as formatted in the config file.
		/// </summary>
		public string Value = "";

		/// <summary>
		/// Constructor.
		/// </summary>
		public Setting() {}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="s">Setting to copy.</param>
		public Setting(Setting s) {
			// Copies all three fields, so the copy compares equal to the source through the
			// overridden Equals. Because strings are immutable, later changes to either object's
			// Value do not affect the other.
			Name = s.Name;
			IsConfigured = s.IsConfigured;
			Value = s.Value;
		}

		/// <summary>
		/// Get a dictionary of all existing settings.
		/// </summary>
		/// <returns>Dictionary with dummy setting values.</returns>
		public static Dictionary<string, Setting> GetAllExisting() {
			// The dictionary uses the default string comparer, which is case-sensitive and
			// ordinal. Lookups must therefore use the exact constant text. If two constants ever
			// held the same text, Dictionary.Add would throw ArgumentException here on every call.
			// Each call builds new Setting objects, so callers may change the returned entries
			// without touching any shared state.
			Dictionary<string, Setting> settings = new Dictionary<string, Setting>();
			Setting setting;

			// Every entry built here is left with IsConfigured false and Value "". Validate
			// returns at once for such an entry, so the returned dictionary validates without
			// error until callers fill in values and set the flag.
			setting = new Setting { Name = SettingAppcontrolSecurityAdmintoolcolor };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolLocalisationLang };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityBlockmstsc };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityWebportalaccessrestrictions };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityOnlylanrdp };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityProgressbar };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityScreensaver };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityAlwaysdesktop };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityDefaultapppath };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityNodefaultapplication };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityTargetdirectory };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityTargetfolder };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityBackgroundcolor };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityVisualeffect };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolIconsCopyallusersicons };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingAppcontrolSecurityWebexplorer };
			settings.Add(setting.Name, setting);

			// The floating panel entries follow. Their order here matches the order of the
			// constants, although a dictionary does not promise to keep insertion order when
			// enumerated.
			setting = new Setting { Name = SettingFloatingpanelDisplay };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelOnlyicons };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelDisplaylogo };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelTitlecloseicons };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelBkgcolor };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelTextcolor };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelSlider };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelDisplayicons };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelFolder };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelDesktop };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelSize };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelWindowstheme };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelPosition };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelMessagesMsg1 };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelMessagesMsg2 };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelMessagesMsg3 };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelMessagesMsg4 };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelMessagesMsg5 };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelMessagesMsg6 };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelMessagesMsg7 };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingFloatingpanelMessagesLogoff };
			settings.Add(setting.Name, setting);

			// The remote app client entries follow. The entry added here is shown as a Choice with
			// the raw values "true|false".
			setting = new Setting { Name = SettingRemoteappclientShowinstallpopin };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientServer };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientPort };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientUser };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientPwd };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientDomain };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientSpeed };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientApppath };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientWallp };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientMode };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientColor };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientFullscreen };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientWidth };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientHeight };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientSmartsizing };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientDualscreen };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientSpan };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientDisk };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientSelectdisk };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientPrinter };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientPrintmode };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientCom };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientSmartcard };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientUsb };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientSound };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientAlttab };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingRemoteappclientLocaltb };
			settings.Add(setting.Name, setting);

			// The HTML5 client entries close the catalogue, which ends with Playsound, the last
			// constant declared.
			setting = new Setting { Name = SettingHtml5clientShowmainmenu };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingHtml5clientFiletransfer };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingHtml5clientCtraltdel };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingHtml5clientDefaultcolor };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingHtml5clientConnectiontimeout };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingHtml5clientNowarnings };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingHtml5clientSoftmobilekeyboard };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingHtml5clientShowbuttonprefersoft };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingHtml5clientShowinputbutton };
			settings.Add(setting.Name, setting);

			setting = new Setting { Name = SettingHtml5clientPlaysound };
			settings.Add(setting.Name, setting);

			return settings;
		}

		/// <summary>
		/// Get the type of this setting.
		/// </summary>
		/// <returns>Type of this setting.</returns>
		public SettingType GetSettingType() {
			// Switches on the ordinal text of Name. A null or unlisted Name matches no case and
			// falls to the default, which throws. Text means Validate does no choice check. Choice
			// means Value must equal one of the raw options from GetSettingTypeDetails.
			switch (Name) {
				case SettingAppcontrolSecurityAdmintoolcolor:
					return SettingType.Text;

				case SettingAppcontrolLocalisationLang:
					return SettingType.Choice;

				case SettingAppcontrolSecurityBlockmstsc:
					return SettingType.Choice;

				case SettingAppcontrolSecurityWebportalaccessrestrictions:
					return SettingType.Choice;

				case SettingAppcontrolSecurityOnlylanrdp:
					return SettingType.Choice;

				case SettingAppcontrolSecurityProgressbar:
					return SettingType.Choice;

				case SettingAppcontrolSecurityScreensaver:
					return SettingType.Choice;

				case SettingAppcontrolSecurityAlwaysdesktop:
					return SettingType.Choice;

				// The default application path and the two target location names are Text, and
				// Validate applies no format check to them.
				case SettingAppcontrolSecurityDefaultapppath:
					return SettingType.Text;

				case SettingAppcontrolSecurityNodefaultapplication:
					return SettingType.Choice;

				case SettingAppcontrolSecurityTargetdirectory:
					return SettingType.Text;

				case SettingAppcontrolSecurityTargetfolder:
					return SettingType.Text;

				case SettingAppcontrolSecurityBackgroundcolor:
					return SettingType.Text;

				case SettingAppcontrolSecurityVisualeffect:
					return SettingType.Choice;

				case SettingAppcontrolIconsCopyallusersicons:
					return SettingType.Choice;

				case SettingAppcontrolSecurityWebexplorer:
					return SettingType.Choice;

				// This display name is Text even though most floating panel names are Choice, so
				// its value goes unchecked.
				case SettingFloatingpanelDisplay:
					return SettingType.Text;

				case SettingFloatingpanelOnlyicons:
					return SettingType.Choice;

				case SettingFloatingpanelDisplaylogo:
					return SettingType.Choice;

				case SettingFloatingpanelTitlecloseicons:
					return SettingType.Choice;

				case SettingFloatingpanelBkgcolor:
					return SettingType.Text;

				case SettingFloatingpanelTextcolor:
					return SettingType.Text;

				case SettingFloatingpanelSlider:
					return SettingType.Choice;

				case SettingFloatingpanelDisplayicons:
					return SettingType.Choice;

				case SettingFloatingpanelFolder:
					return SettingType.Text;

				case SettingFloatingpanelDesktop:
					return SettingType.Choice;

				case SettingFloatingpanelSize:
					return SettingType.Choice;

				case SettingFloatingpanelWindowstheme:
					return SettingType.Choice;

				case SettingFloatingpanelPosition:
					return SettingType.Choice;

				case SettingFloatingpanelMessagesMsg1:
					return SettingType.Text;

				case SettingFloatingpanelMessagesMsg2:
					return SettingType.Text;

				case SettingFloatingpanelMessagesMsg3:
					return SettingType.Text;

				case SettingFloatingpanelMessagesMsg4:
					return SettingType.Text;

				case SettingFloatingpanelMessagesMsg5:
					return SettingType.Text;

				case SettingFloatingpanelMessagesMsg6:
					return SettingType.Text;

				case SettingFloatingpanelMessagesMsg7:
					return SettingType.Text;

				case SettingFloatingpanelMessagesLogoff:
					return SettingType.Text;

				case SettingRemoteappclientShowinstallpopin:
					return SettingType.Choice;

				case SettingRemoteappclientServer:
					return SettingType.Text;

				case SettingRemoteappclientPort:
					return SettingType.Text;

				case SettingRemoteappclientUser:
					return SettingType.Text;

				// The user, password and domain names are Text, and Validate does not check them.
				case SettingRemoteappclientPwd:
					return SettingType.Text;

				case SettingRemoteappclientDomain:
					return SettingType.Text;

				case SettingRemoteappclientSpeed:
					return SettingType.Choice;

				case SettingRemoteappclientApppath:
					return SettingType.Text;

				case SettingRemoteappclientWallp:
					return SettingType.Choice;

				case SettingRemoteappclientMode:
					return SettingType.Choice;

				case SettingRemoteappclientColor:
					return SettingType.Choice;

				case SettingRemoteappclientFullscreen:
					return SettingType.Choice;

				// Width and height are Text in this mapping, but the second switch in Validate
				// requires them to parse as non-negative integers.
				case SettingRemoteappclientWidth:
					return SettingType.Text;

				case SettingRemoteappclientHeight:
					return SettingType.Text;

				case SettingRemoteappclientSmartsizing:
					return SettingType.Choice;

				case SettingRemoteappclientDualscreen:
					return SettingType.Choice;

				case SettingRemoteappclientSpan:
					return SettingType.Choice;

				case SettingRemoteappclientDisk:
					return SettingType.Choice;

				case SettingRemoteappclientSelectdisk:
					// The disk selection is Text, while the neighbouring disk setting is a Choice.
					return SettingType.Text;

				case SettingRemoteappclientPrinter:
					return SettingType.Choice;

				case SettingRemoteappclientPrintmode:
					return SettingType.Choice;

				case SettingRemoteappclientCom:
					return SettingType.Choice;

				case SettingRemoteappclientSmartcard:
					return SettingType.Choice;

				case SettingRemoteappclientUsb:
					return SettingType.Choice;

				case SettingRemoteappclientSound:
					return SettingType.Choice;

				case SettingRemoteappclientAlttab:
					return SettingType.Choice;

				case SettingRemoteappclientLocaltb:
					return SettingType.Choice;

				case SettingHtml5clientShowmainmenu:
					return SettingType.Choice;

				case SettingHtml5clientFiletransfer:
					return SettingType.Choice;

				case SettingHtml5clientCtraltdel:
					return SettingType.Choice;

				case SettingHtml5clientDefaultcolor:
					return SettingType.Choice;

				case SettingHtml5clientConnectiontimeout:
					return SettingType.Choice;

				case SettingHtml5clientNowarnings:
					return SettingType.Choice;

				case SettingHtml5clientSoftmobilekeyboard:
					return SettingType.Choice;

				case SettingHtml5clientShowbuttonprefersoft:
					return SettingType.Choice;

				case SettingHtml5clientShowinputbutton:
					return SettingType.Choice;

				case SettingHtml5clientPlaysound:
					return SettingType.Choice;

				default:
					// This is reached for any name outside the catalogue, including null. The
					// message is translated, so callers should not depend on its exact text.
					throw new Exception(Lang.Translate("Settings", "unknown"));
			}
		}

		/// <summary>
		/// Get the details of this setting, depending on its type.
		/// Choice type: list | format separated, "#", the same format for the Lang.Translate to call. Example: "yes|no#Yes|No"
		/// </summary>
		/// <returns>Details of this setting represented as string.</returns>
		public string GetSettingTypeDetails() {
			// Text names return an empty string. Choice names return the raw values, '#', and the
			// translated labels, for example "yes|no#" followed by the translation of "yesno".
			// Validate reads only the part before the first '#', so only the raw values limit what
			// is accepted. Labels come from either a shared key ("yesno", "noyes", "allmobileno")
			// or the name plus "--choices".
			switch (Name) {
				case SettingAppcontrolSecurityAdmintoolcolor:
					return "";

				case SettingAppcontrolLocalisationLang:
					// The label key is built from the name, giving
					// "appcontrol-localisation-lang--choices". Value must exactly equal one of the
					// 21 two-letter codes listed before the '#'.
					return "uk|fr|gr|du|es|it|pt|pl|ru|kr|hu|cz|us|ch|tw|jp|ko|ar|fa|he|am" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingAppcontrolSecurityBlockmstsc:
					// The shared "yesno" key serves every setting whose stored values are a yes
					// and a no, in that order.
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingAppcontrolSecurityWebportalaccessrestrictions:
					return "no-restrictions|webportal-mandatoryforusers|webportal-mandatoryforusers-mandatoryforadmins|webportal-forbiddenforadmins|webportal-forbiddenforadmins-mandatoryforusers" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingAppcontrolSecurityOnlylanrdp:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingAppcontrolSecurityProgressbar:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingAppcontrolSecurityScreensaver:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingAppcontrolSecurityAlwaysdesktop:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingAppcontrolSecurityDefaultapppath:
					return "";

				case SettingAppcontrolSecurityNodefaultapplication:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingAppcontrolSecurityTargetdirectory:
					return "";

				case SettingAppcontrolSecurityTargetfolder:
					return "";

				case SettingAppcontrolSecurityBackgroundcolor:
					return "";

				case SettingAppcontrolSecurityVisualeffect:
					// These options are strings, so matching is done on text rather than number:
					// "1" is accepted, but "01" or " 1" is rejected.
					return "0|1|2" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingAppcontrolIconsCopyallusersicons:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingAppcontrolSecurityWebexplorer:
					return "Explorer|GUI" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingFloatingpanelDisplay:
					return "";

				case SettingFloatingpanelOnlyicons:
					// Three stored options; "never" is accepted in addition to yes and no.
					return "no|yes|never" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingFloatingpanelDisplaylogo:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingFloatingpanelTitlecloseicons:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingFloatingpanelBkgcolor:
					return "";

				case SettingFloatingpanelTextcolor:
					return "";

				case SettingFloatingpanelSlider:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingFloatingpanelDisplayicons:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingFloatingpanelFolder:
					return "";

				case SettingFloatingpanelDesktop:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingFloatingpanelSize:
					// The numeric and word options are mixed here, and Value must match one of the
					// four strings exactly.
					return "4|3|2|fullscreen" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingFloatingpanelWindowstheme:
					// Uses the stored values yes and no, yet takes its labels from its own
					// "--choices" key rather than the shared "yesno" key.
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingFloatingpanelPosition:
					return "center|topleft|centeralignedleftside" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingFloatingpanelMessagesMsg1:
					return "";

				case SettingFloatingpanelMessagesMsg2:
					return "";

				case SettingFloatingpanelMessagesMsg3:
					return "";

				case SettingFloatingpanelMessagesMsg4:
					return "";

				case SettingFloatingpanelMessagesMsg5:
					return "";

				case SettingFloatingpanelMessagesMsg6:
					return "";

				case SettingFloatingpanelMessagesMsg7:
					return "";

				case SettingFloatingpanelMessagesLogoff:
					return "";

				case SettingRemoteappclientShowinstallpopin:
					return "true|false" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingRemoteappclientServer:
					return "";

				case SettingRemoteappclientPort:
					return "";

				case SettingRemoteappclientUser:
					return "";

				case SettingRemoteappclientPwd:
					return "";

				case SettingRemoteappclientDomain:
					return "";

				case SettingRemoteappclientSpeed:
					return "high|low" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingRemoteappclientApppath:
					return "";

				case SettingRemoteappclientWallp:
					return "green|blue|pink" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingRemoteappclientMode:
					return "remoteapp|rdp|seamless" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingRemoteappclientColor:
					return "32|24|16|15" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingRemoteappclientFullscreen:
					// The stored values here are "2" and "1", not yes and no. A configured Value
					// of "yes" would be rejected even though the labels come from "yesno".
					return "2|1" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingRemoteappclientWidth:
					return "";

				case SettingRemoteappclientHeight:
					return "";

				case SettingRemoteappclientSmartsizing:
					return "1|0" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingRemoteappclientDualscreen:
					// The stored order is off then on, paired with the "noyes" key, whereas the
					// sound setting below lists "on|off" with "yesno".
					return "off|on" + "#" + Lang.Translate("SettingsDefs", "noyes");

				case SettingRemoteappclientSpan:
					return "off|on" + "#" + Lang.Translate("SettingsDefs", "noyes");

				case SettingRemoteappclientDisk:
					return "1|0" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingRemoteappclientSelectdisk:
					return "";

				case SettingRemoteappclientPrinter:
					return "off|on" + "#" + Lang.Translate("SettingsDefs", "noyes");

				case SettingRemoteappclientPrintmode:
					return "preview|default|select" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingRemoteappclientCom:
					return "off|on" + "#" + Lang.Translate("SettingsDefs", "noyes");

				case SettingRemoteappclientSmartcard:
					return "off|on" + "#" + Lang.Translate("SettingsDefs", "noyes");

				case SettingRemoteappclientUsb:
					return "off|on" + "#" + Lang.Translate("SettingsDefs", "noyes");

				case SettingRemoteappclientSound:
					return "on|off" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingRemoteappclientAlttab:
					return "0|1" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingRemoteappclientLocaltb:
					// Only "0" and "42" are accepted. Any other number fails the choice check in
					// Validate.
					return "0|42" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingHtml5clientShowmainmenu:
					return "all|mobile|no" + "#" + Lang.Translate("SettingsDefs", "allmobileno");

				case SettingHtml5clientFiletransfer:
					return "yes|no" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingHtml5clientCtraltdel:
					return "all|mobile|no" + "#" + Lang.Translate("SettingsDefs", "allmobileno");

				case SettingHtml5clientDefaultcolor:
					return "32|24|16|15" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingHtml5clientConnectiontimeout:
					// Sixteen stored options: 0, then 20 through 160 in steps of 10. A Value of
					// "25" or "170" is rejected.
					return "0|20|30|40|50|60|70|80|90|100|110|120|130|140|150|160" + "#" + Lang.Translate("SettingsDefs", Name + "--choices");

				case SettingHtml5clientNowarnings:
					// Stores "false" first and uses "noyes" labels. The three settings below store
					// "true" first and use "yesno".
					return "false|true" + "#" + Lang.Translate("SettingsDefs", "noyes");

				case SettingHtml5clientSoftmobilekeyboard:
					return "all|mobile|no" + "#" + Lang.Translate("SettingsDefs", "allmobileno");

				case SettingHtml5clientShowbuttonprefersoft:
					return "true|false" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingHtml5clientShowinputbutton:
					return "true|false" + "#" + Lang.Translate("SettingsDefs", "yesno");

				case SettingHtml5clientPlaysound:
					return "true|false" + "#" + Lang.Translate("SettingsDefs", "yesno");

				default:
					throw new Exception(Lang.Translate("Settings", "unknown"));
			}
		}

		/// <summary>
		/// Check if the value of this setting is valid for its type.
		/// </summary>
		/// <exception cref="System.Exception">Thrown when the value of the setting is not valid for its type.</exception>
		public void Validate() {
			// Unconfigured settings skip every check, so an unknown name only throws once
			// IsConfigured is true.
			if (IsConfigured) {
				if (GetSettingType() == SettingType.Choice) {
					bool foundACorrectValue = false;
					// For example, "yes|no#Yes|No" splits on '#' to give "yes|no", then on '|' to
					// give ["yes", "no"]. The comparison below is ordinal and case-sensitive, so
					// "Yes" fails. Text names never reach here, so their empty detail string is
					// never split.
					string[] choices = GetSettingTypeDetails().Split(new char[] { '#' })[0].Split(new char[] { '|' });
					foreach (string choice in choices) {
						if (choice == Value) {
							foundACorrectValue = true;
							break;
						}
					}
					// An empty Value throws here for every Choice setting, since none of the
					// option lists contain an empty entry.
					if (!foundACorrectValue) throw new Exception(Lang.Translate("Settings", "errorChooseValue"));
				}

				// This switch runs after the choice check and covers only the names listed. All of
				// them are Text settings, so the two checks never both apply to one name. Unlisted
				// Text settings get no format check.
				switch (Name) {
					case SettingAppcontrolSecurityAdmintoolcolor: ValidateHexadecimalColorCode(Value); break;
					// The background colour is checked as a non-negative decimal integer. This
					// differs from the hexadecimal 0xRRGGBB form required of the other colour
					// settings.
					case SettingAppcontrolSecurityBackgroundcolor: ValidateInteger(Value, Lang.Translate("Settings", "errorPartColoref"), true); break;
					case SettingFloatingpanelBkgcolor: ValidateHexadecimalColorCode(Value); break;
					case SettingFloatingpanelTextcolor: ValidateHexadecimalColorCode(Value); break;
					// Port, width and height share the same rule: zero and any value up to
					// Int32.MaxValue pass, so "0" and "99999" are both accepted.
					case SettingRemoteappclientPort: ValidateInteger(Value, Lang.Translate("Settings", "errorPartNumber"), true); break;
					case SettingRemoteappclientWidth: ValidateInteger(Value, Lang.Translate("Settings", "errorPartNumber"), true); break;
					case SettingRemoteappclientHeight: ValidateInteger(Value, Lang.Translate("Settings", "errorPartNumber"), true); break;
				}
			}
		}

		/// <summary>
		/// Validates the given string is a decimal integer.
		/// </summary>
		/// <exception cref="System.Exception">Thrown if the string passed is not a decimal integer.</exception>
		/// <param name="value">String to be validated.</param>
		/// <param name="mustBePositive">Indicates wether the integer must be positive or not.</param>
		/// <param name="errorpart">The part of the value that will be parsed as the integer to be validated, to be included in the error message returned.</param>
		private static void ValidateInteger(string value, string errorpart, bool mustBePositive = false) {
			// The initial value is overwritten by TryParse and only matters as the target of its
			// out argument.
			int i = 0;
			// NumberStyles.Integer allows leading and trailing white space and a leading sign, so
			// " +42 " passes. "1,000", "4.0", null, and "3000000000" (which overflows Int32) make
			// TryParse return false.
			if (!Int32.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) {
				// The translated template gets the caller's error part inserted with
				// String.Format, so the template is expected to contain a {0} placeholder.
				throw new Exception(String.Format(Lang.Translate("Settings", "errorInvalidX"), errorpart));
			}
			// Only strictly negative values are refused, so zero counts as acceptable. Callers
			// that leave mustBePositive false accept negatives, but every call in Validate passes
			// true.
			if (mustBePositive && i < 0) {
				throw new Exception(String.Format(Lang.Translate("Settings", "errorNegativeX"), errorpart));
			}
		}

		/// <summary>
		/// Validate colours in the format 0x00f34c.
		/// </summary>
		/// <param name="value">String to validate.</param>
		private static void ValidateHexadecimalColorCode(string value) {
			// The value must be exactly "0x" plus six characters. For example, "0x00f34c" has
			// length 8 and passes this test. The prefix check is exact, so "0X00F34C" is rejected,
			// and a five-digit "0xf34c0" fails on its length.
			if (!value.StartsWith("0x") || value.Length != 8) {
				throw new Exception(Lang.Translate("Settings", "errorInvalidHexColor"));
			}
			int v = 0;
			// HexNumber does not accept a "0x" prefix, which is why the prefix is cut off first.
			// For example, "0x00f34c" becomes "00f34c" and parses. The style also allows
			// surrounding white space, so "0x 12345" passes, while "0x-12345" fails because a sign
			// is not allowed. Six hex digits reach at most 0xFFFFFF, so the value always fits an
			// int, and the parsed value itself is discarded.
			if (!Int32.TryParse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v)) {
				throw new Exception(Lang.Translate("Settings", "errorInvalidHexColor"));
			}
		}

		/// <summary>
		/// Two settings are equal when their names match ordinally, whatever their Value or
		/// IsConfigured. A changed copy therefore still equals its original, and two settings with
		/// null names are equal. Derived instances also pass the type test.
		/// </summary>
		public override bool Equals(object obj) { if (obj != null && obj is Setting && ((Setting)obj).Name == Name) return true; return false; }
		/// <summary>
		/// Matches Equals by hashing only Name, with a null name giving 0. Changing Name after a
		/// Setting is placed in a hashed collection would leave it under the old hash.
		/// </summary>
		public override int GetHashCode() { return Name == null ? 0 : Name.GetHashCode(); }
	}
}
