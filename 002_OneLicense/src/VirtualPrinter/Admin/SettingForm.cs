/*
 * Shows a dialog for editing one advanced setting. The constructor fills in the translated
 * captions and the setting's title and description. For a choice setting it builds a drop-down
 * list in row 4 of the main layout; any other setting type throws. Save takes the selected item's
 * Value, checks it with IsValidValue, and writes it to Setting before closing with OK, or shows a
 * warning and leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
  internal partial class SettingForm : Form
  {
    /// <summary>
    /// The ComboBox displays an item through ToString, so the list shows Title while Value keeps
    /// the stored string.
    /// </summary>
    internal class ComboBoxItem
    {
      internal string Title;
      internal string Value;

      public override string ToString()
      {
        return Title;
      }
    }

    internal AdvancedSetting Setting;

    private Control controlValue;

    internal SettingForm(AdvancedSetting setting)
    {
      Setting = setting;

      InitializeComponent();

      // Translations
      Text = Product.BrandName + " - " + Lang.Translate("V12", "advanced11");
      labelDescription.Text = Lang.Translate("V12", "advanced12") + ":";
      labelValue.Text = Lang.Translate("V12", "advanced13") + ":";
      buttonSave.Text = Lang.Translate("virtualprinter", "Save");
      buttonCancel.Text = Lang.Translate("V6Web", "m144");

      // UI
      labelTitle.Text = setting.Title;
      textBoxDescription.Text = setting.Description;

      if (setting is ChoiceAdvancedSetting)
      {
        // Setting value field
        controlValue = new ComboBox
        {
          Location = new System.Drawing.Point(3, 49),
          Name = "comboBoxValue",
          Size = new System.Drawing.Size(362, 21),
          TabIndex = 2,
          Margin = new Padding(3),
          DropDownStyle = ComboBoxStyle.DropDownList
        };

        // When CustomChoices has entries it replaces the shared AvailableChoices, and its values
        // are shown untranslated as their own titles.
        var useCustomValues = ((ChoiceAdvancedSetting) setting).CustomChoices.Length > 0;
        var choices = useCustomValues ? ((ChoiceAdvancedSetting) setting).CustomChoices : ChoiceAdvancedSetting.AvailableChoices;
        foreach (var value in choices)
        {
          var title = useCustomValues ? value : ChoiceAdvancedSetting.TranslateAvailableChoice(value);
          var item = new ComboBoxItem {Value = value, Title = title};
          ((ComboBox) controlValue).Items.Add(item);

          // Selected item
          if (Setting.Value == item.Value) ((ComboBox) controlValue).SelectedIndex = ((ComboBox) controlValue).Items.Count - 1;
        }

        // Invalid value will use the first choice
        if (((ComboBox) controlValue).SelectedIndex < 0) ((ComboBox) controlValue).SelectedIndex = 0;
      }
      else
        throw new ArgumentException("Unknown setting type '" + setting.GetType().Name + "' in UI");

      // Row 4 is the 18% row between the "Value:" label in row 3 and the buttons in row 6.
      tableLayoutPanelMain.Controls.Add(controlValue, 0, 4);
    }

    private void ButtonSave_Click(object sender, EventArgs e)
    {
      string value = null;
      // Value stays null for any other setting type, but the constructor already throws for those.
      if (Setting is ChoiceAdvancedSetting) value = ((ComboBoxItem) ((ComboBox) controlValue).SelectedItem).Value;

      // If the value is invalid, Setting is left unchanged and the dialog stays open.
      if (Setting.IsValidValue(value))
      {
        Setting.Value = value;
        DialogResult = DialogResult.OK;
        return;
      }

      MessageBox.Show(Lang.Translate("V12", "advanced15"), Lang.Translate("V12", "advanced14"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
      // Only a bare Escape closes the dialog; Escape with modifiers, and every other key, goes to
      // the base handling.
      if (ModifierKeys == Keys.None && keyData == Keys.Escape)
      {
        Close();
        return true;
      }

      return base.ProcessDialogKey(keyData);
    }
  }
}
