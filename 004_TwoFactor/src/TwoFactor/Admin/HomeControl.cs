/*
 * Shows and changes the server's two-factor mode through three radio buttons: disabled, this
 * server as the authentication server, or application servers that point at a controller URL.
 * RefreshOnLicenseChanged checks the license first. Only with a valid license are the buttons
 * enabled and the saved mode restored from TwoFactorSettings and ControllersSettings through
 * RefreshComponents. Each CheckedChanged handler writes the chosen mode to settings and then calls
 * RefreshComponents. That method keeps the other buttons unchecked, shows the URL row only in
 * application mode and asks the hosting MainForm to refresh its buttons.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace TwoFactor.Admin
{
  internal partial class HomeControl : AbstractControl
  {
    internal HomeControl()
    {
      InitializeComponent();

      if (TwoFactor.Common.Product.IsRebranded)
      {
        // A rebranded product gets no help button, since ButtonHelp_Click opens its page only for
        // one brand name.
        buttonHelp.Visible = false;
      }

      Translate();
    }

    private void HomeControl_Load(object sender, EventArgs e)
    {
      RefreshOnLicenseChanged();

      // These are attached after the first refresh. Each handler acts only when its button becomes
      // checked, and the refresh only unchecks buttons.
      radioButtonDisabled.CheckedChanged += RadioButtonDisabled_CheckedChanged;
      radioButtonController.CheckedChanged += RadioButtonController_CheckedChanged;
      radioButtonApplications.CheckedChanged += RadioButtonApplications_CheckedChanged;

    }

    private void Translate()
    {
      radioButtonDisabled.Text = TwoFactor.Common.Lang.Translate("twofactor", "disabled");
      // %PRODUCT% in the translated text is replaced by the brand name, so rebranded builds show
      // their own name.
      radioButtonController.Text = TwoFactor.Common.Lang.Translate("twofactor", "controller").Replace("%PRODUCT%", TwoFactor.Common.Product.BrandName);
      radioButtonApplications.Text = TwoFactor.Common.Lang.Translate("twofactor", "applications").Replace("%PRODUCT%", TwoFactor.Common.Product.BrandName);
      labelControllerUrl.Text = TwoFactor.Common.Lang.Translate("twofactor", "controllerurl");
      buttonEdit.Text = TwoFactor.Common.Lang.Translate("twofactor", "edit");
      buttonHelp.Text = TwoFactor.Common.Lang.Translate("twofactor", "help");
    }

    /// <summary>
    /// Picks the mode from its arguments: isEnabled false means disabled, and enabled with an empty
    /// or null url means authentication-server mode. Enabled with a non-empty url means application
    /// mode, which shows the read-only URL row and the Edit button.
    /// </summary>
    private void RefreshComponents(bool isEnabled, string url = "")
    {
      textBoxControllerUrl.Text = url;

      // Each button sits in its own panel, so WinForms does not uncheck the others as a group, and
      // each branch clears the two that don't match. The matching one is left as it is, checked by
      // the designer default or by the user's click.
      if (isEnabled)
      {          
        if (string.IsNullOrEmpty(url))
        {
          // Controller
          radioButtonDisabled.Checked = false;
          radioButtonApplications.Checked = false;
          panelControllerUrl.Visible = false;
          buttonEdit.Visible = false;
        }
        else
        {
          // Applications
          radioButtonDisabled.Checked = false;
          radioButtonController.Checked = false;
          panelControllerUrl.Visible = true;
          buttonEdit.Visible = true;
        }
      }
      else
      {
        // Disabled
        radioButtonController.Checked = false;
        radioButtonApplications.Checked = false;
        panelControllerUrl.Visible = false;
        buttonEdit.Visible = false;
      }

      // Skipped while the control is not yet placed on a form.
      if (ParentForm != null)
      {
        ((MainForm)ParentForm).RefreshButtonsStates();
      }
    }

    /// <summary>
    /// A unified TwoFA license takes precedence, and the product's own license is checked only
    /// without it.
    /// </summary>
    private void RefreshOnLicenseChanged()
    {
      // When the unified license covers TwoFA, its validity alone picks between restoring the
      // saved mode and forcing 2FA off with the buttons locked.
      if (OneLicense.UnifiedLicense.GetIsEnabled(OneLicense.LicenseModel.TwoFA))
      {
        tileLicense.Title = TwoFactor.Admin.Model.LicenseTranslations.GetStatusText();

        if (OneLicense.UnifiedLicense.Current.GetLicenseIsCurrentlyValid(OneLicense.LicenseModel.TwoFA))
        {
          tileLicense.Icon = Properties.Resources.status_ok;
          bool enabled = new TwoFactor.Common.TwoFactorSettings().IsEnabled();
          string url = new TwoFactor.Common.ControllersSettings().GetController();

          radioButtonDisabled.Enabled = true;
          radioButtonController.Enabled = true;
          radioButtonApplications.Enabled = true;
          RefreshComponents(enabled, url);
        }
        else
        {
          tileLicense.Icon = Properties.Resources.status_ko;
          
          // An invalid license turns 2FA off in the settings, not only in the view, and greys out
          // all three choices.
          TwoFactor.Common.TwoFactorSettings.Disable();
          radioButtonDisabled.Enabled = false;
          radioButtonController.Enabled = false;
          radioButtonApplications.Enabled = false;
          RefreshComponents(false, "");
        }
        
      }
      else if (TwoFactor.Common.TwoFactorLicense.Current.GetIsCurrentlyValid())
      {
        bool enabled = new TwoFactor.Common.TwoFactorSettings().IsEnabled();
        string url = new TwoFactor.Common.ControllersSettings().GetController();

        radioButtonDisabled.Enabled = true;
        radioButtonController.Enabled = true;
        radioButtonApplications.Enabled = true;
        RefreshComponents(enabled, url);

        // A non-permanent license shows the trial text with %DAYS% replaced by RemainingDays,
        // followed by the activation prompt. For example, 12 remaining days puts 12 in place of
        // %DAYS%.
        if (TwoFactor.Common.TwoFactorLicense.Current.Type == TwoFactor.Common.LicenseType.Permanent)
        {
          tileLicense.Title = TwoFactor.Common.Lang.Translate("twofactor", "licenseactivated");
        }
        else
        {
          tileLicense.Title = TwoFactor.Common.Lang.Translate("twofactor", "licensetrial").Replace("%DAYS%", TwoFactor.Common.TwoFactorLicense.Current.RemainingDays.ToString()) + " " + TwoFactor.Common.Lang.Translate("twofactor", "licenseactivate");
        }

        tileLicense.Icon = Properties.Resources.status_ok;
      }
      else
      {
        TwoFactor.Common.TwoFactorSettings.Disable();
        radioButtonDisabled.Enabled = false;
        radioButtonController.Enabled = false;
        radioButtonApplications.Enabled = false;
        RefreshComponents(false, "");

        tileLicense.Title = TwoFactor.Common.Lang.Translate("twofactor", "licenseinvalid") + " " + TwoFactor.Common.Lang.Translate("twofactor", "licenseactivate");
        tileLicense.Icon = Properties.Resources.status_ko;

        // Unlike the unified-license failure branch, this one also shows a modal error dialog.
        MessageBox.Show(TwoFactor.Common.Lang.Translate("twofactor", "expiredtrial") + "\r\n" + TwoFactor.Common.Lang.Translate("twofactor", "notprotected") + "\r\n\r\n" + TwoFactor.Common.Lang.Translate("twofactor", "buylicense"), TwoFactor.Common.Lang.Translate("twofactor", "license"), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void RadioButtonDisabled_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonDisabled.Checked)
      {
        // Disabling clears both the role and the controller URL, so a later switch starts from
        // empty settings.
        TwoFactor.Common.TwoFactorSettings.Disable();
        TwoFactor.Common.ControllersSettings.SetRole("");
        TwoFactor.Common.ControllersSettings.SetController("");  
        
        RefreshComponents(false);
      }
    }

    private void RadioButtonController_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonController.Checked)
      {
        TwoFactor.Common.TwoFactorSettings.Enable();
        // Role Authentication with no controller URL is what RefreshComponents, given an empty
        // url, shows as controller mode.
        TwoFactor.Common.ControllersSettings.SetRole("Authentication");
        TwoFactor.Common.ControllersSettings.SetController("");

        RefreshComponents(true);
      }
    }

    private void RadioButtonApplications_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonApplications.Checked)
      {
        using (SetAuthenticationServerUrlForm form = new SetAuthenticationServerUrlForm())
        {
          if (form.ShowDialog() == DialogResult.Yes)
          {
            // On Yes the URL is read back from ControllersSettings rather than from the form.
            string url = new TwoFactor.Common.ControllersSettings().GetController();

            RefreshComponents(true, url);
          }
          else if (sender != buttonEdit)
          {
            // Any other result falls back to Disabled, which clears role and controller. A
            // cancelled Edit keeps the mode and its URL as they were.
            radioButtonDisabled.Checked = true;
            RadioButtonDisabled_CheckedChanged(radioButtonDisabled, EventArgs.Empty);
          }
        }
      }
    }

    /// <summary>
    /// Opens the license view on the hosting MainForm; clicks on the tile's icon or title also
    /// arrive here.
    /// </summary>
    private void TileLicense_TileClick(object sender, EventArgs e)
    {
      ((MainForm)ParentForm).DisplayLicense();
    }

    private void ButtonHelp_Click(object sender, EventArgs e)
    {
      if (TwoFactor.Common.Product.BrandName == "MelvoVo")
      {
        // BeginInvoke queues Process.Start to run on the UI thread after this click handler has
        // returned.
        this.BeginInvoke((MethodInvoker)delegate ()
        {
          Process.Start("https://www.vendor.example/docs/twofactorauthentication");
        });
      }
    }

    private void ButtonEdit_Click(object sender, EventArgs e)
    {
      // Reruns the Applications dialog with buttonEdit as sender. The handler goes on only while
      // radioButtonApplications is checked, which holds whenever Edit is visible.
      RadioButtonApplications_CheckedChanged(buttonEdit, EventArgs.Empty);            
    }
  }
}
