using System;
using System.Windows.Forms;
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
    /// <summary>
    /// The Settings > Advanced page: the product settings with their current values. Choosing one
    /// opens SettingForm; a saved change is stored and shown.
    /// </summary>
    internal class AdvancedControl : AbstractControl
    {
        private readonly ListView listViewSettings;

        internal AdvancedControl()
        {
            listViewSettings = new ListView
            {
                Dock = DockStyle.Fill,
                FullRowSelect = true,
                HeaderStyle = ColumnHeaderStyle.Nonclickable,
                MultiSelect = false,
                View = View.Details
            };
            listViewSettings.Columns.Add(Lang.Translate("virtualprinter", "Setting"), 400);
            listViewSettings.Columns.Add(Lang.Translate("V12", "advanced13"), 300);
            listViewSettings.ItemActivate += ListViewSettings_ItemActivate;

            foreach (AdvancedSetting setting in AdvancedSetting.GetSettings(AdvancedSettingCategory.Product))
            {
                var item = new ListViewItem(setting.Title) { Tag = setting };
                item.SubItems.Add(GetDisplayedValue(setting));
                listViewSettings.Items.Add(item);
            }

            Padding = new Padding(40);
            Controls.Add(listViewSettings);
        }

        private void ListViewSettings_ItemActivate(object sender, EventArgs e)
        {
            ListViewItem item = listViewSettings.SelectedItems[0];
            var setting = (AdvancedSetting)item.Tag;
            using (var form = new SettingForm(setting))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    setting.Save();
                    item.SubItems[1].Text = GetDisplayedValue(setting);
                }
            }
        }

        /// <summary>
        /// Shared choices show their translation, as SettingForm lists them.
        /// </summary>
        private static string GetDisplayedValue(AdvancedSetting setting)
        {
            var choiceSetting = setting as ChoiceAdvancedSetting;
            if (choiceSetting != null && choiceSetting.CustomChoices.Length == 0)
            {
                return ChoiceAdvancedSetting.TranslateAvailableChoice(setting.Value);
            }
            return setting.Value;
        }
    }
}
