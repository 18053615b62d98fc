/*
 * Shows the license portal in an embedded browser and saves the license the portal page returns.
 * The URL comes from the chosen action and this machine's hardware ID. After each page load, the
 * handler looks for a div holding Base64 text. Once it finds one, it decodes the text as UTF-8,
 * writes it to LicenseFilePath, sets isSuccess and starts listening for clicks. A click on the
 * finish element closes the form, and the closing handler turns isSuccess into DialogResult OK or
 * Abort for the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace OneLicense
{
    internal partial class LicenseActivationForm : Form
    {
        private const string LicenseDivId = "licensecontent";
        private const string FinishButtonId = "licensefinish";

        private bool isSuccess;

        /// <summary>
        /// The class never assigns this after the initializer, so the downloaded license is written
        /// to UnifiedLicense.TemporaryFilePath.
        /// </summary>
        internal string LicenseFilePath { get; private set; } = UnifiedLicense.TemporaryFilePath;

        internal LicenseActivationForm(FormAction action, LicenseActivationTranslations translations)
        {
            if (translations == null)
                translations = new LicenseActivationTranslations();
            try
            {
                // Writes a zone-map entry under HKLM for the license host's https scheme. Without
                // write access this throws UnauthorizedAccessException, which is swallowed so the
                // form still opens.
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\ZoneMap\\EscDomains\\licenseapi.example", "https", 2);
            }
            catch (UnauthorizedAccessException) { }
            InitializeComponent();
            var hardwareId = Inventory.Current.HardwareId;
            // The registry hardware ID replaces the inventory one only when
            // RegistryIntegrity.IsValid returns true.
            if (RegistryIntegrity.IsValid())
                hardwareId = (string)LicenseUtils.GetRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\License", "HardwareId", Inventory.Current.HardwareId);
            var url = "";
            switch (action)
            {
                case FormAction.Activation:
                    url = LicenseApi.ActivationUrlTemplate.Replace("{{HARDWAREID}}", hardwareId).Replace("{{COMPUTERNAME}}", Environment.MachineName);
                    break;
                case FormAction.Rehost:
                    url = LicenseApi.RehostUrlTemplate.Replace("{{HARDWAREID}}", hardwareId).Replace("{{COMPUTERNAME}}", Environment.MachineName);
                    break;
                case FormAction.RehostInvalidHardware:
                    url = LicenseApi.RehostInvalidHardwareUrlTemplate.Replace("{{COMPUTERID}}", UnifiedLicense.Current.ComputerId).Replace("{{HARDWAREID}}", hardwareId).Replace("{{CURRENTHARDWAREID}}", Inventory.Current.HardwareId).Replace("{{COMPUTERNAME}}", Environment.MachineName);
                    break;
            }
            Text = translations.Title;
            // Setting Url starts navigation; the result arrives later through DocumentCompleted.
            webBrowser.Url = new System.Uri(url + "?embedded=1");
        }

        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted can fire again for frames and later navigations, and this flag
            // stops a second file write and a second Click subscription.
            if (isSuccess)
                return;
            var div = webBrowser.Document.GetElementById(LicenseDivId);
            // Pages without the div, or with an empty one, are ignored, so the user can keep
            // moving through the portal.
            if (div == null || string.IsNullOrEmpty(div.InnerText))
                return;
            var bytes = Convert.FromBase64String(div.InnerText);
            var content = Encoding.UTF8.GetString(bytes);
            File.WriteAllText(LicenseFilePath, content, Encoding.UTF8);
            isSuccess = true;
            // Clicks are watched only after the license is saved, so the finish element can close
            // the form only on success.
            webBrowser.Document.Click += WebBrowser_Click;
        }

        private void WebBrowser_Click(object sender, HtmlElementEventArgs e)
        {
            var element = webBrowser.Document?.GetElementFromPoint(e.ClientMousePosition);
            if (element == null || string.IsNullOrEmpty(element.Id) || !element.Id.Equals(FinishButtonId))
                return;
            Close();
        }

        private void LicenseActivationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any way of closing before success, including the title-bar button, gives Abort.
            DialogResult = isSuccess ? DialogResult.OK : DialogResult.Abort;
        }
    }
}
