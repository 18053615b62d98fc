/*
 * A setting whose value must be one exact string from a list: CustomChoices when it has entries,
 * otherwise the shared Yes/No pair. The labels shown for the choices come from Lang.
 */
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
	class ChoiceAdvancedSetting : AdvancedSetting
	{
		internal string[] CustomChoices = {};
		
		internal ChoiceAdvancedSetting(AdvancedSettingCategory category, AdvancedSettingKey key, string title, string description, string value)
		: base(category, key, title, description, value)
		{
		}
		
		internal ChoiceAdvancedSetting(AdvancedSettingCategory category, AdvancedSettingKey key,
		string[] customChoices, string title, string description, string value)
		: base(category, key, title, description, value)
		{
			CustomChoices = customChoices;
		}

		internal static readonly string[] AvailableChoices = {"Yes", "No"};
		
		internal override bool IsValidValue(string value)
		{
			// An empty CustomChoices falls back to AvailableChoices. Matching is exact and
			// case-sensitive, so "yes" or a null value is rejected.
			foreach (string choice in CustomChoices.Length > 0 ? CustomChoices : AvailableChoices)
			{
				if (choice == value)
				{
					return true;
				}
			}
			
			return false;
		}
		
		internal static string TranslateAvailableChoice(string availableChoice) 
		{
			return Lang.Translate("virtualprinter", availableChoice);
		}
	}
}
