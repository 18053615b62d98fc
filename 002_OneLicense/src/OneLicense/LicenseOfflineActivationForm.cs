/*
 * Offline alternative to browser activation. It shows the filled-in activation or rehost URL for
 * the user to open elsewhere, then lets them pick the license file they obtained. The constructor
 * fills the URL from the action and hardware ID as the online form does, but without the embedded
 * query suffix. Copy puts the URL on the clipboard. Activate shows help and opens a file picker;
 * if the chosen file exists, it stores the path in LicenseFilePath and sets DialogResult to OK.
 * The file itself is not read or copied here.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace OneLicense
{
    internal partial class LicenseOfflineActivationForm : Form
    {
        /// <summary>
        /// Stays empty until a file is chosen; after an OK result it names a file that existed when
        /// it was picked.
        /// </summary>
        internal string LicenseFilePath { get; private set; } = "";

        /// <summary>
        /// This default set is kept when the caller passes null.
        /// </summary>
        private LicenseActivationTranslations translations = new LicenseActivationTranslations();

        internal LicenseOfflineActivationForm(FormAction action, LicenseActivationTranslations translations)
        {
            if (translations != null)
                this.translations = translations;
            InitializeComponent();
            // Must run after InitializeComponent, because it writes to controls created there.
            RefreshTranslatedText();
            // The image for the activate button comes from the embedded Base64 data.
            // The image reads from its stream for as long as it lives, so the stream stays open.
            var stream = new MemoryStream(Convert.FromBase64String("AAABAAEAEBAAAAEAIABoBAAAFgAAACgAAAAQAAAAIAAAAAEAIAAAAAAAAAQAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA//8AAP//AAD//wAA//8AAP//AAD//wAA//8AAP//AAD//wAA//8AAP//AAD//wAA//8AAP//AAD//wAA//8AAA=="));
            // Set after RefreshTranslatedText; the button's ImageBeforeText layout puts this image
            // left of the padded label.
            buttonActivate.Image = System.Drawing.Image.FromStream(stream);
            var hardwareId = Inventory.Current.HardwareId;
            if (RegistryIntegrity.IsValid())
                hardwareId = (string)LicenseUtils.GetRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\License", "HardwareId", Inventory.Current.HardwareId);
            // RehostInvalidHardware fills in the computer ID, the stored hardware ID and the live
            // inventory hardware ID, so the URL carries both the old and the current hardware.
            switch (action)
            {
                case FormAction.Activation:
                    textBoxUrl.Text = LicenseApi.ActivationUrlTemplate.Replace("{{HARDWAREID}}", hardwareId).Replace("{{COMPUTERNAME}}", Environment.MachineName);
                    break;
                case FormAction.Rehost:
                    textBoxUrl.Text = LicenseApi.RehostUrlTemplate.Replace("{{HARDWAREID}}", hardwareId).Replace("{{COMPUTERNAME}}", Environment.MachineName);
                    break;
                case FormAction.RehostInvalidHardware:
                    textBoxUrl.Text = LicenseApi.RehostInvalidHardwareUrlTemplate.Replace("{{COMPUTERID}}", UnifiedLicense.Current.ComputerId).Replace("{{HARDWAREID}}", hardwareId).Replace("{{CURRENTHARDWAREID}}", Inventory.Current.HardwareId).Replace("{{COMPUTERNAME}}", Environment.MachineName);
                    break;
            }
        }

        private void RefreshTranslatedText()
        {
            Text = translations.Title;
            labelTitle.Text = translations.Title;
            buttonCopyUrl.Text = translations.CopyUrl;
            // Four leading spaces pad the label away from the image drawn before it.
            buttonActivate.Text = "    " + translations.ActivateLicense;
        }

        private void ButtonCopyUrl_Click(object sender, EventArgs e)
        {
            // Selecting and focusing the box shows the user what was copied; the clipboard gets
            // the full text either way.
            textBoxUrl.SelectAll();
            textBoxUrl.Focus();
            Clipboard.SetText(textBoxUrl.Text);
        }

        private void ButtonActivate_TileClick(object sender, EventArgs e)
        {
            // The help box is modal, so the file picker opens only after the user dismisses it.
            MessageBox.Show(translations.HelpOfflineActivation, translations.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            openFileDialog.Title = translations.LocateLicenseFile;
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Cancelling, or choosing a file that no longer exists, leaves the form open and
            // LicenseFilePath unchanged, so the user can try again.
            if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                LicenseFilePath = openFileDialog.FileName;
                MessageBox.Show(translations.ActivationSuccess, translations.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // When the form is shown with ShowDialog, setting DialogResult closes it and
                // returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a bare Escape closes the form; Escape with Shift or Ctrl goes on to normal
            // handling. Closing a modal form this way leaves the result as Cancel.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
