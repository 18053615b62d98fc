/*
 * Builds the list of editable admin settings from stored configuration and writes an edited value
 * back. GetSettings creates the entries for a category, a caller checks a new Value with
 * IsValidValue before assigning it, and Save stores it. The Product category, with its single
 * RunToolOnLogon entry, is the only one handled.
 */
using System;
using System.Collections.Generic;
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
	abstract class AdvancedSetting
	{
		protected AdvancedSettingCategory Category { get; private set; }
		protected AdvancedSettingKey Key { get; private set; }
		
		internal string Title { get; private set; }
		internal string Description { get; private set; }
		
		internal string Value { get; set; }
		
		abstract internal bool IsValidValue(string value);
		
		/// <summary>
		/// Only the title is checked. A null or empty title throws ArgumentException, while
		/// description and value may be null.
		/// </summary>
		internal AdvancedSetting(AdvancedSettingCategory category, AdvancedSettingKey key, string title, string description, string value)
		{
			if (string.IsNullOrEmpty(title))
			{
				throw new ArgumentException("title is null or empty");
			}
			
			Category = category;
			Key = key;
			
			Title = title;
			Description = description;
			Value = value;
		}
		
		/// <summary>
		/// Any category other than Product throws ArgumentException instead of returning an empty
		/// list.
		/// </summary>
		internal static List<AdvancedSetting> GetSettings(AdvancedSettingCategory category)
		{
			List<AdvancedSetting> settings = new List<AdvancedSetting>();

			if (category == AdvancedSettingCategory.Product)
			{
				settings = GetProductSettings();
			}
			else
			{
				throw new ArgumentException("Unknown settings category '" + category.ToString() + "'");
			}
			
			return settings;
		}
		
		private static List<AdvancedSetting> GetProductSettings()
		{
			List<AdvancedSetting> settings = new List<AdvancedSetting>();
			VirtualPrinterSettings virtualPrinterSettings = new VirtualPrinterSettings();

			settings.Add(new ChoiceAdvancedSetting(AdvancedSettingCategory.Product, AdvancedSettingKey.RunToolOnLogon,
			Lang.Translate("virtualprinter", "RunToolOnLogonSetting"), Lang.Translate("virtualprinter", "RunToolOnLogonSettingDescription"),
			virtualPrinterSettings.GetRunToolOnLogon().ToString()));
			
			return settings;
		}
		
		/// <summary>
		/// Other category and key pairs are ignored silently, so a new key needs a branch here as
		/// well as an entry in GetProductSettings.
		/// </summary>
		internal void Save()
		{
			if (Category == AdvancedSettingCategory.Product && Key == AdvancedSettingKey.RunToolOnLogon)
			{
				VirtualPrinterSettings.SetRunToolOnLogon(Value);
			}
		}
	}
}
