/*
 * Shows and drives license activation for the admin tool, with two paths chosen by whether the
 * unified TwoFA license model is enabled. On the unified path, the constructor starts a background
 * check of the license server. The result reaches the click handler through the isOnline flag and
 * the doneEvent signal, and the handler then opens an online or offline activation form and
 * activates the file it returns. On the legacy path, the user picks a .lic file, which is
 * activated, and the outcome (trial, permanent or failure) is shown in message boxes. After a
 * successful activation on either path, the status panel is redrawn and the parent MainForm
 * refreshes its button states.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TwoFactor.Admin.Model;
using TwoFactor.Common;

namespace TwoFactor.Admin
{
    internal partial class LicenseControl : AbstractControl
    {
        /// <summary>
        /// Set by the background worker when the server check ends. It is created only on the
        /// unified path, so it stays null on the legacy path, where nothing waits on it.
        /// </summary>
        private AutoResetEvent doneEvent;
        /// <summary>
        /// Written on the worker thread and read on the UI thread after waiting on doneEvent. It
        /// stays false unless a check reports the server online.
        /// </summary>
        private bool isOnline;
        private string activationUrl = "";

        internal LicenseControl()
        {
            // The designer controls must exist before the refresh methods below write to them.
            this.InitializeComponent();

            // We need to detect if the device has access to activation portal
            if (OneLicense.UnifiedLicense.GetIsEnabled(OneLicense.LicenseModel.TwoFA))
            {
                doneEvent = new AutoResetEvent(false);
                // Fills the template with the inventory hash and the local machine name.
                this.activationUrl = "https://licensing.example/activation/start/{{HARDWAREID}}/{{COMPUTERNAME}}"
                    .Replace("{{HARDWAREID}}", OneLicense.Inventory.Current.Hash)
                    .Replace("{{COMPUTERNAME}}", Environment.MachineName);
                // Runs the server check off the UI thread so the constructor does not wait on the
                // network.
                backgroundWorkerReachPortal.RunWorkerAsync();
            }

            this.RefreshTextTranslations();
            this.RefreshLicenseStatus();
        }

        private void RefreshTextTranslations()
        {
            // Underscores in the translated title are shown as spaces.
            this.tileActivate.Title = Lang.Translate("V6", "m81").Replace('_', ' ');
            this.groupBoxLicenseStatus.Text = " " + Lang.Translate("V6", "m71") + " ";
            // The same flag that picks the licensing path also picks the caption for the serial
            // box.
            if (OneLicense.UnifiedLicense.GetIsEnabled(OneLicense.LicenseModel.TwoFA))
            {
                this.labelSerialNumber.Text = "License ID:";
            }
            else
            {
                this.labelSerialNumber.Text = Lang.Translate("V6", "m79") + ":";
            }
            this.labelComputerName.Text = Lang.Translate("V5", "m4") + ": " + Environment.MachineName;
        }

        private void RefreshLicenseStatus()
        {
            // New licensing
            if (OneLicense.UnifiedLicense.GetIsEnabled(OneLicense.LicenseModel.TwoFA))
            {
                this.labelStatus.Text = LicenseTranslations.GetStatusText();
                if (OneLicense.UnifiedLicense.Current.Status == OneLicense.LicenseStatus.Valid)
                {
                    this.textBoxSerialNumber.Text = OneLicense.UnifiedLicense.Current.LicenseId;
                }
                else
                {
                    // Any status other than Valid shows this placeholder instead of a license
                    // ID.
                    this.textBoxSerialNumber.Text = "ERROR";
                }
                // Returning here stops the legacy code below from overwriting the label and the
                // serial box.
                return;
            }


            // Legacy licensing
            if (TwoFactorLicense.Current.IsValid)
            {
                if (TwoFactorLicense.Current.Type == LicenseType.Trial)
                {
                    // A negative day count is shown as 0, so a trial with -3 days left reads as 0
                    // days.
                    this.labelStatus.Text = Lang.Translate("admintool", "m128")
                        + " " + (TwoFactorLicense.Current.RemainingDays >= 0 ? TwoFactorLicense.Current.RemainingDays : 0)
                        + " " + Lang.Translate("admintool", "m129");
                }
                else
                {
                    this.labelStatus.Text = Lang.Translate("admintool", "m130");
                }
            }
            else
            {
                this.labelStatus.Text = Lang.Translate("V8", "m301");
            }
            // Inserts a space after every three characters. For example, "ABCDEFGH" becomes "ABC
            // DEF GH". "ABCDEF" first becomes "ABC DEF " and TrimEnd then removes the trailing
            // space.
            string serialNumber = Regex.Replace(TwoFactorLicense.Current.SerialNumber, ".{3}", "$0 ").TrimEnd();
            this.textBoxSerialNumber.Text = serialNumber;
        }


        private void TileActivate_TileClick(object sender, EventArgs e)
        {
            // New licensing
            if (OneLicense.UnifiedLicense.GetIsEnabled(OneLicense.LicenseModel.TwoFA))
            {
                var translations = new OneLicense.LicenseActivationTranslations
                {
                    Title = "License Activation",
                    CopyUrl = "Copy activation URL",
                    ActivateLicense = "Activate your license",
                    ActivationSuccess = "License retrieved successfully",
                    HelpOfflineActivation = "When you activated your software from the customer portal, a license file named 'license.ini' has been created for you. Please select this 'license.ini' file to complete the software activation",
                    LocateLicenseFile = "Please locate your license.ini file"
                };
                

                bool success = false;
                string licenseFile = OneLicense.UnifiedLicense.TemporaryFilePath;

                // Wait for the background worker to check if the portal is accessible
                doneEvent.WaitOne(2500*1);

                // If portal is accessible, we can open this url in the default browser
                // and then do the activation process
                if (this.isOnline)
                {
                    // This form opens only if the worker reported the server online. If the 2.5 s
                    // wait timed out, isOnline keeps whatever value it already had. doneEvent is
                    // an AutoResetEvent, so the first wait uses up its signal; later clicks wait
                    // the full 2.5 s and then use the value already stored.
                    var form = new OneLicense.LicenseActivationForm(OneLicense.FormAction.Activation, translations);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        licenseFile = form.LicenseFilePath;
                        success = true;
                    }
                }
                else
                {
                    // Used when the check failed, reported the server offline, or had not finished
                    // within the wait.
                    var form = new OneLicense.LicenseOfflineActivationForm(OneLicense.FormAction.Activation, translations);

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Each form gives the file to activate: the one the user picked offline,
                        // the one the activation page wrote online.
                        licenseFile = form.LicenseFilePath;
                        success = true;
                    }
                }

                if (success)
                {
                    // Activation comes before the refresh, and the refresh before
                    // RefreshLicenseStatus, so the status and license ID are read after the new
                    // file has been applied.
                    OneLicense.UnifiedLicense.ActivateAll(OneLicense.LicenseModel.TwoFA, licenseFile);
                    OneLicense.UnifiedLicense.Refresh(OneLicense.LicenseModel.TwoFA, false);
                    RefreshLicenseStatus();
                    (this.ParentForm as MainForm).RefreshButtonsStates();
                }
            }


            // Legacy licensing
            else

            {
                MessageBox.Show(Lang.Translate("twofactor", "createdlicensefile") + "\r\n" + Lang.Translate("twofactor", "selectlicensefile"), Lang.Translate("twofactor", "activatelicense"));
                this.openFileDialog.Filter = Lang.Translate("twofactor", "licensefile") + "|*.lic";
                this.openFileDialog.Title = Lang.Translate("twofactor", "locatelicensefile");
                this.openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // The dialog must be confirmed and the chosen file must exist. Any other case ends
                // in the "no license file" message.
                if (this.openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(this.openFileDialog.FileName))
                {
                    // Three outcomes are handled: success, too many trials, and every other
                    // result, which is reported as an invalid file.
                    LicenseActivationResult licenseResult = TwoFactorLicense.Activate(this.openFileDialog.FileName);
                    if (licenseResult == LicenseActivationResult.Success)
                    {
                        // The license is refreshed before Current is read, so the message shows
                        // the serial and type of the file just activated.
                        TwoFactorLicense.Refresh();
                        (this.ParentForm as MainForm).RefreshButtonsStates();
                        string serialNumber = Lang.Translate("twofactor", "serialnumber") + " " + Regex.Replace(TwoFactorLicense.Current.SerialNumber, ".{3}", "$0 ").TrimEnd();
                        if (TwoFactorLicense.Current.Type == LicenseType.Trial)
                        {
                            // %DAYS% is replaced with the raw remaining-day count, without the
                            // clamp to 0 that the status label applies.
                            MessageBox.Show(Lang.Translate("twofactor", "triallicenseactivated") + "\r\n\r\n" + serialNumber + "\r\n\r\n" + Lang.Translate("twofactor", "licensetrial").Replace("%DAYS%", TwoFactorLicense.Current.RemainingDays.ToString()), Lang.Translate("twofactor", "license"));
                        }
                        else
                        {
                            MessageBox.Show(Lang.Translate("twofactor", "permanentlicenseactivated") + "\r\n\r\n" + serialNumber, Lang.Translate("twofactor", "license"));
                        }
                        // refresh form
                        this.RefreshLicenseStatus();
                    }
                    else if (LicenseActivationResult.FailureTooManyTrials == licenseResult)
                    {
                        MessageBox.Show(Lang.Translate("twofactor", "toomanytriallicenses") + "\r\n" + Lang.Translate("twofactor", "buylicense"), Lang.Translate("twofactor", "warning"));
                    }
                    else
                    {
                        MessageBox.Show(Lang.Translate("twofactor", "invalidlicensefile"), Lang.Translate("twofactor", "license"));
                    }
                }
                else
                {
                    MessageBox.Show(Lang.Translate("twofactor", "nolicensefile"), Lang.Translate("twofactor", "licensefilenotselected"));
                }
            }
        }

        private void BackgroundWorkerReachPortal_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any exception thrown here leaves isOnline false, and BackgroundWorker passes the
                // exception to its completion result.
                this.isOnline = OneLicense.LicenseApi.IsLicenseServerOnline();
            }
            finally
            {
                // Setting the event in finally releases a waiting click handler as soon as the
                // check ends, whether or not it threw.
                doneEvent.Set();
            }
        }
    }
}
