/*
 * Settings and license window. The constructor fills the language list and reads the version
 * string once. It then fills every translated caption, and that caption refresh ends by reloading
 * the license to set the edition line, spaced serial number, status text, end-of-support date and
 * one status icon per protection feature. Picking another language stores it in Lang.Current and
 * re-runs the whole text refresh, while activating a license file re-runs only the license part.
 * The server name is filled at Load, and the remaining buttons open modal dialogs.
 */
using Microsoft.Win32;
using RDS_Knight_Common;
using License = RDS_Knight_Common.License;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;

namespace RDS_Knight
{
    public partial class SettingsAndLicenseForm : Form
    {
        /// <summary>
        /// Read once in the constructor and appended to the version label on every license refresh.
        /// </summary>
        string FullVersion;

        public SettingsAndLicenseForm()
        {
            InitializeComponent();

            var langs = Lang.AvailableLangs;
            foreach (var lang in langs.Values)
            {
                comboBoxLang.Items.Add(lang);
            }
            // Setting SelectedItem raises SelectedIndexChanged, but the chosen item already
            // matches Lang.Current, so the handler's guard skips a refresh and the texts are
            // filled only once, by RefreshTranslatedTexts below.
            comboBoxLang.SelectedItem = langs[Lang.Current];

            FullVersion = GetFullVersion();

            RefreshTranslatedTexts();
        }

        /// <summary>
        /// The version shown: version.txt when there is one, else the program's major and minor
        /// version.
        /// </summary>
        internal static string GetFullVersion()
        {
            try
            {
                // A relative path, so it resolves against the process's current directory; the
                // file text is returned exactly as stored.
                return System.IO.File.ReadAllText("version.txt");
            }
            catch
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Major + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor;
            }
        }


        /// <summary>
        /// Reapplies every language-dependent caption from Lang, then chains to RefreshLicenseTexts
        /// so the status, edition and feature lines are translated too.
        /// </summary>
        void RefreshTranslatedTexts()
        {
            this.Text = "RDS-Knight - " + Lang.Translate("SettingsAndLicense", "Name");
            labelTitle.Text = Lang.Translate("SettingsAndLicense", "Name");
            groupBoxProtectionStatus.Text = Lang.Translate("SettingsAndLicense", "ProtectionStatus");
            labelHomelandAccessProtection.Text = Lang.Translate("Homeland", "Name");
            labelWorkingHoursRestrictions.Text = Lang.Translate("WorkingHours", "Name");
            labelBruteForceAttacksDefender.Text = Lang.Translate("BruteForce", "Name");
            labelSecurityLevelPerUser.Text = Lang.Translate("SettingsAndLicense", "SecurityLevelPerUser");
            // Underscores in this translated name are shown as spaces.
            labelEndpointProtection.Text = Lang.Translate("DevicesControl", "Name").Replace('_', ' ');
            groupBoxServer.Text = Lang.Translate("SettingsAndLicense", "Server");
            labelServerName.Text = Lang.Translate("SettingsAndLicense", "ServerName");
            labelSerialNumber.Text = Lang.Translate("SettingsAndLicense", "SerialNumber");
            labelEndOfSupportDate.Text = Lang.Translate("SettingsAndLicense", "EndOfSupportDate");
            buttonPinCode.Text = Lang.Translate("SettingsAndLicense", "PinCode");
            buttonActivateLicense.Text = Lang.Translate("SettingsAndLicense", "ActivateLicense");
            buttonCheckForUpdate.Text = Lang.Translate("SettingsAndLicense", "CheckForUpdate");
            buttonUsersWhitelist.Text = Lang.Translate("SettingsAndLicense", "UsersWhitelist");

            this.Refresh();

            RefreshLicenseTexts();
        }
        void SettingsAndLicenseForm_Load(object sender, EventArgs e)
        {
            // The machine name does not depend on language, so it is set once at Load rather than
            // in the refresh methods.
            labelName.Text = Environment.MachineName;
        }

        void RefreshLicenseTexts()
        {
            // Loaded fresh on each call so the labels follow a license activated moments earlier.
            License license = License.Load();

            // The edition part of the label is chosen from IsSecurityEssentialsEdition, and the
            // version text comes from FullVersion.
            labelVersion.Text = "RDS-Knight" + (license.IsSecurityEssentialsEdition ? " Security Essentials" : " Ultimate Protection") + " edition" + " - " + Lang.Translate("Main", "VersionSmall") + FullVersion;
            // The regex appends a space after every three characters, then TrimEnd drops the
            // trailing one: "P12345678" becomes "P12 345 678" and "ABCDEFGH" becomes "ABC DEF GH".
            // A null or empty serial shows an empty box.
            textBoxSerialNumber.Text = string.IsNullOrEmpty(license.SerialNumber) ? "" : System.Text.RegularExpressions.Regex.Replace(license.SerialNumber, ".{3}", "$0 ").TrimEnd();
            // There is no default branch, so any other status leaves the label text as it was.
            switch (license.Status)
            {
                case LicenseStatus.License:
                    labelLicenseStatus.Text = Lang.Translate("SettingsAndLicense", "LicenseActivated");
                    break;
                case LicenseStatus.InvalidFile:
                    labelLicenseStatus.Text = Lang.Translate("SettingsAndLicense", "WarningInvalidLicenseFile");
                    break;
                case LicenseStatus.Trial:
                    labelLicenseStatus.Text = string.Format(Lang.Translate("SettingsAndLicense", "TrialLicenseRemainingDays"), license.RemainingDays);
                    break;
            }
            labelDate.Text = license.EndOfSupportDate.ToShortDateString();

            // With a valid license, each icon shows yes or not_activated from the enabled-features
            // map, looked up by these exact keys.
            if (license.IsValid)
            {
                var features = UserSettings.AreFeaturesEnabled();
                pictureBoxHomelandAccessProtection.Image = features["HomelandAccessProtection"] ? Properties.Resources.yes : Properties.Resources.not_activated;
                pictureBoxWorkingHoursRestrictions.Image = features["WorkingHoursRestrictions"] ? Properties.Resources.yes : Properties.Resources.not_activated;
                pictureBoxBruteForceAttacksDefender.Image = features["BruteForce"] ? Properties.Resources.yes : Properties.Resources.not_activated;
                pictureBoxEndpointProtection.Image = features["DeviceRestriction"] ? Properties.Resources.yes : Properties.Resources.not_activated;

                // Security Essentials edition always shows "no" for per-user security level,
                // whatever the SecurityMode setting says.
                if (license.IsSecurityEssentialsEdition)
                {
                    pictureBoxSecurityLevelPerUser.Image = Properties.Resources.no;
                }
                else
                {
                    pictureBoxSecurityLevelPerUser.Image = features["SecurityMode"] ? Properties.Resources.yes : Properties.Resources.not_activated;
                }
            }
            else
            {
                // An invalid license marks all five features "no" without reading the user
                // settings.
                pictureBoxHomelandAccessProtection.Image = Properties.Resources.no;
                pictureBoxWorkingHoursRestrictions.Image = Properties.Resources.no;
                pictureBoxBruteForceAttacksDefender.Image = Properties.Resources.no;
                pictureBoxEndpointProtection.Image = Properties.Resources.no;
                pictureBoxSecurityLevelPerUser.Image = Properties.Resources.no;
            }
        }

        private void buttonActivateLicense_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Lang.Translate("SettingsAndLicense", "WhenYouDidPlaceYourOrderALicFileHasBeenCreatedForYou") + "\r\n" + Lang.Translate("SettingsAndLicense", "ToActivateTheProductYouHaveToSelectThisLicenseFile"), Lang.Translate("SettingsAndLicense", "ActivatingYourLicense"));
            // The filter and title are rebuilt on each click so they follow the current language.
            openFileDialog.Filter = Lang.Translate("SettingsAndLicense", "LicenseFile") + "|*.lic";
            openFileDialog.Title = Lang.Translate("SettingsAndLicense", "PleaseLocateYourLicenseFile");
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Cancelling the dialog, or a chosen path that no longer exists, falls through to the
            // "not selected" message.
            if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                LicenseActivationResult activationResult = License.Activate(openFileDialog.FileName);
                if (activationResult == LicenseActivationResult.Succeeded)
                {
                    // Reloaded after activation to read the new serial, type, remaining days and
                    // edition for the confirmation message.
                    License license = License.Load();
                    // Uses the same three-character spacing as the serial box.
                    string strSerial = Lang.Translate("SettingsAndLicense", "SerialNumber") + " " + System.Text.RegularExpressions.Regex.Replace(license.SerialNumber, ".{3}", "$0 ").TrimEnd();
                    // Trial licenses report remaining days; every other type is announced as
                    // permanent.
                    if (license.Type == LicenseType.Trial)
                    {
                        MessageBox.Show(Lang.Translate("SettingsAndLicense", "TrialLicenseSuccessfullyActivated") + "\r\n\r\n" + strSerial + "\r\n\r\n" + string.Format(Lang.Translate("SettingsAndLicense", "TrialLicenseRemainingDays"), license.RemainingDays) + "\r\nRDS-Knight" + (license.IsSecurityEssentialsEdition ? " Security Essentials" : " Ultimate Protection") + " edition", Lang.Translate("SettingsAndLicense", "Licensing"));
                    }
                    else
                    {
                        MessageBox.Show(Lang.Translate("SettingsAndLicense", "LicenseSuccessfullyActivated") + "\r\n\r\n" + strSerial + "\r\n\r\n" + Lang.Translate("SettingsAndLicense", "PermanentLicense") + "\r\nRDS-Knight" + (license.IsSecurityEssentialsEdition ? " Security Essentials" : " Ultimate Protection") + " edition", Lang.Translate("SettingsAndLicense", "Licensing"));
                    }
                }
                else if (activationResult == LicenseActivationResult.TooManyTrialsActivated)
                {
                    MessageBox.Show(Lang.Translate("SettingsAndLicense", "TooManyTrialsHaveBeenActivatedOnThisSystem") + "\r\n" + Lang.Translate("SettingsAndLicense", "PleaseBuyPermanentLicense"), Lang.Translate("SettingsAndLicense", "Warning"));
                }
                else
                {
                    MessageBox.Show(Lang.Translate("SettingsAndLicense", "ThisLicenseFileIsNotValidPleaseContactUs"), Lang.Translate("SettingsAndLicense", "Licensing"));
                }

                // Runs after every activation attempt, successful or not, so the form reflects
                // whatever license is now stored.
                RefreshLicenseTexts();
            }
            else
            {
                MessageBox.Show(Lang.Translate("SettingsAndLicense", "YouDidNotSelectTheProperLicenseFile"), Lang.Translate("SettingsAndLicense", "LicenseFileNotSelected"));
            }
        }

        private void buttonUsersWhitelist_Click(object sender, EventArgs e)
        {
            // The whitelist dialog is shown modally and disposed when it closes.
            using (UsersWhitelistForm usersWhitelistForm = new UsersWhitelistForm())
            {
                usersWhitelistForm.ShowDialog();
            }
        }

        private void buttonPinCode_Click(object sender, EventArgs e)
        {
            PinCodeConfigForm pinCodeConfigForm = new PinCodeConfigForm();
            // Blocks until the PIN code dialog is closed.
            pinCodeConfigForm.ShowDialog();
        }

        private void buttonCheckForUpdate_Click(object sender, EventArgs e)
        {
            CheckUpdateForm checkUpdateForm = new CheckUpdateForm();
            // Blocks until the update-check dialog is closed.
            checkUpdateForm.ShowDialog();
        }

        private void comboBoxLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are Lang objects added in the constructor, so the selection is read back as a
            // Lang to get its code.
            var code = (comboBoxLang.SelectedItem as Lang).Code;
            // Only a real change of language triggers the full caption refresh; reselecting the
            // current language does nothing.
            if (Lang.Current != code)
            {
                Lang.Current = code;
                RefreshTranslatedTexts();
            }
        }

        //close form on Escape key
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a bare Escape closes the form; returning true marks the key as handled, and
            // every other key goes to the base handling.
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
