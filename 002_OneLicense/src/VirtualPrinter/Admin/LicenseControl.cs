using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using log4net;
using OneLicense;
using VirtualPrinter.Admin.Helpers;
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
    /// <summary>
    /// A <see cref="System.Windows.Forms.UserControl"/> inherits from <see cref="VirtualPrinter.Admin.AbstractControl"/> class to contain license parameters.
    /// <para>Implements the <see cref="VirtualPrinter.Admin.AbstractControl" /></para>
    /// </summary>
    /// <seealso cref="VirtualPrinter.Admin.AbstractControl" />
    internal partial class LicenseControl : AbstractControl
    {
        /// <summary>
        /// The log
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("LicenseControl");

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseControl"/> class.
        /// </summary>
        internal LicenseControl()
        {
            // Translations have to be applied before the status refresh, which overwrites the
            // rehost title in some states.
            InitializeComponent();
            RefreshTextTranslations();
            RefreshLicenseStatus();
        }

        /// <summary>
        /// Refreshes the text translations.
        /// </summary>
        private void RefreshTextTranslations()
        {
            // Some translated titles use underscores in place of spaces, so they are replaced
            // here.
            tileActivate.Title = Lang.Translate("V6", "m81").Replace('_', ' ');
            tileBuyNow.Title = Lang.Translate("V14", "BuyNow");
            tileRehost.Title = Lang.Translate("V14", "RehostAnExistingLicense");
            tileRefresh.Title = Lang.Translate("V7", "m114").Replace('_', ' ');

            // The spaces pad the group box caption away from its frame line.
            groupBoxLicenseStatus.Text = " " + Lang.Translate("V6", "m71") + " ";
            labelComputerId.Text = Lang.Translate("V14", "ComputerId");
            labelComputerName.Text = Lang.Translate("V5", "m4") + ": " + Environment.MachineName;
        }

        /// <summary>
        /// Refreshes the license status.
        /// </summary>
        private void RefreshLicenseStatus()
        {
            var isValid = UnifiedLicense.Current.GetLicenseIsCurrentlyValid();

            var productFound = UnifiedLicense.Current.TryGetProduct("VPrinter", out var product);
            // A trial only counts when the product entry exists, so a missing product never shows
            // the rehost-a-trial tile.
            var currentlyTrial = productFound && UnifiedLicense.Current.GetIsTrial();

            // A license bound to other hardware cannot simply be activated again; that case is
            // handled by the rehost tile below, so the activate tile is hidden.
            tileActivate.Visible = UnifiedLicense.Current.Status != LicenseStatus.FailureInvalidHardware;
            // Buy Now appears only for non-rebranded builds, and only when the license is invalid,
            // the product is missing or still a trial. A license on invalid hardware is excluded
            // because it already exists and only needs rehosting.
            tileBuyNow.Visible = !Product.IsRebranded && (!isValid || !productFound || currentlyTrial)
                                 && UnifiedLicense.Current.Status != LicenseStatus.FailureInvalidHardware;

            // Refresh needs the license server, so the tile is hidden when the machine is flagged
            // offline in the registry. A missing value reads as 0, which keeps the tile visible.
            tileRefresh.Visible = (int)LicenseUtils.GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\License", "Offline", 0) != 1;
            labelStatus.Text = LicenseTranslations.GetStatusText();
            // The computer ID from the license takes precedence. The offline flag only picks which
            // placeholder is shown when there is no ID. The text box holds at most 12 characters,
            // and both placeholders fit in that.
            if (!string.IsNullOrEmpty(UnifiedLicense.Current.ComputerId))
            {
                textBoxComputerId.Text = UnifiedLicense.Current.ComputerId;
            }
            else if ((int)LicenseUtils.GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Digital River\License", "Offline", 0) == 1)
            {
                textBoxComputerId.Text = "OFFLINE";
            }
            else
            {
                textBoxComputerId.Text = "UNREGISTERED";
            }

            // refresh rehost tile icon
            if (LicenseStatus.FailureInvalidHardware == UnifiedLicense.Current.Status && productFound)
            {
                // The title is set back in both branches because the tile is reused and may still
                // carry the text of the other case.
                tileRehost.Title = Lang.Translate("V14", "RehostInvalidHardware");
                tileRehost.Visible = true;
                tileRehost.Icon = Properties.Resources.rehost_remove;
            }
            else if (currentlyTrial)
            {
                tileRehost.Title = Lang.Translate("V14", "RehostAnExistingLicense");
                tileRehost.Visible = true;
                tileRehost.Icon = Properties.Resources.rehost_add;
            }
            else
            {
                tileRehost.Visible = false;
            }
        }

        /// <summary>
        /// Handles the TileClick event of the <see cref="tileActivate"/> control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TileActivate_TileClick(object sender, EventArgs e)
        {
            var translations = new LicenseActivationTranslations
            {
                Title = Lang.Translate("V14", "LicenseActivation"),
                CopyUrl = Lang.Translate("V14", "CopyActivationUrl"),
                ActivateLicense = Lang.Translate("V14", "ActivateYourLicense"),
                ActivationSuccess = Lang.Translate("V14", "LicenseActivationSuccess"),
                HelpOfflineActivation = Lang.Translate("V14", "HelpOfflineActivation"),
                LocateLicenseFile = Lang.Translate("V14", "LocateLicenseFile")
            };

            ActivateLicense(FormAction.Activation, translations);
        }

        /// <summary>
        /// Handles the TileClick event of the <see cref="tileBuyNow"/> control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TileBuyNow_TileClick(object sender, EventArgs e)
        {
            var uri = "https://www.printshop.example/addons.php";
            Utils.ShellExecute(uri, "", "", "open", true, ProcessWindowStyle.Normal, false);
        }

        /// <summary>
        /// Handles the TileClick event of the <see cref="tileRehost"/> control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TileRehost_TileClick(object sender, EventArgs e)
        {
            // same as activation window but text is translated to match a "rehost" action.
            var action = FormAction.Rehost;
            // Rehost on invalid hardware uses its own action, so ActivateLicense resets the old
            // license first.
            if (UnifiedLicense.Current.Status == LicenseStatus.FailureInvalidHardware)
            {
                action = FormAction.RehostInvalidHardware;
            }

            var translations = new LicenseActivationTranslations
            {
                Title = Lang.Translate("V14", "LicenseRehost"),
                CopyUrl = Lang.Translate("V14", "CopyRehostUrl"),
                ActivateLicense = Lang.Translate("V14", "RefreshYourLicense"),
                ActivationSuccess = Lang.Translate("V14", "LicenseRehostSuccess"),
                HelpOfflineActivation = Lang.Translate("V14", "HelpOfflineRehost"),
                LocateLicenseFile = Lang.Translate("V14", "LocateLicenseFile")
            };

            ActivateLicense(action, translations);
        }

        /// <summary>
        /// Handles the TileClick event of the <see cref="tileRefresh"/> control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TileRefresh_TileClick(object sender, EventArgs e)
        {
            RefreshLicense();
        }

        /// <summary>
        /// activation process.
        /// </summary>
        /// <param name="action">The activation action (eg. Activate, Rehost, ...)</param>
        /// <param name="translations">Translations to be used in activation dialogs.</param>
        private void ActivateLicense(FormAction action, LicenseActivationTranslations translations)
        {
            var licenseFilePath = "";
            bool hasActivated = false;

            // trial or license activation - standard web activation
            if (LicenseApi.IsLicenseServerOnline())
            {
                var form = new LicenseActivationForm(action, translations);
                

                if (form.ShowDialog() == DialogResult.OK)
                {
                    licenseFilePath = form.LicenseFilePath;
                    hasActivated = true;
                }
            }
            // offline activation
            else
            {
                var form = new LicenseOfflineActivationForm(action, translations);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    licenseFilePath = form.LicenseFilePath;
                    hasActivated = true;
                }
            }

            // Nothing happens if the dialog was cancelled or returned an empty path.
            if (hasActivated && !string.IsNullOrEmpty(licenseFilePath))
            {
                // For invalid-hardware rehosting the current license state is reset before the new
                // file is applied, so activation starts clean.
                if (action == FormAction.RehostInvalidHardware)
                {
                    LicenseCommand.Reset();
                }

                ActivationResult result = UnifiedLicense.ActivateAll("VPrinter", licenseFilePath);
                // An expired license still counts as installed, so the status and the main form
                // buttons are refreshed for both success results before the message is shown.
                if (result == ActivationResult.Success || result == ActivationResult.SuccessExpired)
                {
                    // The refresh has to happen before RefreshLicenseStatus, which reads
                    // UnifiedLicense.Current.
                    UnifiedLicense.Refresh("VPrinter", false);

                    RefreshLicenseStatus();
                    ((MainForm)ParentForm).RefreshButtonsStates();
                }

                switch (result)
                {
                    case ActivationResult.Success:
                        DisplayLicenseSuccess();
                        break;
                    case ActivationResult.SuccessExpired:
                        DisplayLicenseExpired();
                        break;
                    default:
                        var failDescription = LicenseTranslations.GetActivationFailureText(result);
                        MessageBox.Show(failDescription, Lang.Translate("virtualprinter", "License"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

        /// <summary>
        /// Refreshes the license.
        /// </summary>
        private void RefreshLicense()
        {
            var commandPath = Path.Combine(Product.UserDesktopFilesPath, "VirtualPrinter.Admin.exe");
            // Registration failure is only logged and does not stop the refresh. The command path
            // points to this admin executable in the user desktop files folder.
            if (!UnifiedLicense.Register("VPrinter", commandPath))
            {
                log.Error($"Failed to register sofware: VPrinter with command path: {commandPath}");
            }

            // The server is checked here so that an unreachable server shows a warning instead of
            // a failed refresh.
            if (LicenseApi.IsLicenseServerOnline())
            {
                UnifiedLicense.Refresh("VPrinter", true);

                RefreshLicenseStatus();
                ((MainForm)ParentForm).RefreshButtonsStates();

                MessageBox.Show(Lang.Translate("V14", "LicenseRefreshed"), Lang.Translate("virtualprinter", "License"));
            }
            else
            {
                MessageBox.Show(Lang.Translate("V14", "LicenseServerUnreachable"), Lang.Translate("twofactor", "license"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Displays the license expired.
        /// </summary>
        private void DisplayLicenseExpired()
        {
            MessageBox.Show(Lang.Translate("V14", "SuccessExpired"),Lang.Translate("virtualprinter", "License"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Displays the license success.
        /// </summary>
        private void DisplayLicenseSuccess()
        {   
            var computerId = $"{Lang.Translate("V14", "ComputerId")} {UnifiedLicense.Current.ComputerId}";
            // The trial message fills in the %DAYS% placeholder with the remaining days. The
            // permanent message has no placeholder.
            if (UnifiedLicense.Current.GetIsTrial())
            {
                // display trial activation sucess message
                MessageBox.Show(
                    Lang.Translate("virtualprinter", "TrialLicenseActivated") + "\r\n\r\n" +
                    computerId + "\r\n\r\n" +
                    Lang.Translate("virtualprinter", "LicenseTrial")
                        .Replace("%DAYS%", UnifiedLicense.Current.GetTrialRemainingDays() + ""),
                    Lang.Translate("virtualprinter", "License"));
            }
            else
            {
                // display permanent activation success message
                MessageBox.Show(
                    Lang.Translate("virtualprinter", "PermanentLicenseActivated") + "\r\n\r\n" +
                    computerId + "\r\n\r\n" +
                    Lang.Translate("virtualprinter", "LicenseActivated"),
                    Lang.Translate("virtualprinter", "License"));
            }
        }
    }
}
