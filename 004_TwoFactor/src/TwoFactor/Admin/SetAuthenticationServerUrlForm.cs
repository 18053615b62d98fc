using System;
using System.Drawing;
using System.Windows.Forms;
using TwoFactor.Common;

namespace TwoFactor.Admin
{
  /// <summary>
  /// Asks for the address of the authentication server that this application server relies on.
  /// Saving stores it, turns 2FA on in the application-server role and closes with Yes.
  /// </summary>
  internal class SetAuthenticationServerUrlForm : Form
  {
    private readonly TextBox textBoxUrl;

    internal SetAuthenticationServerUrlForm()
    {
      Text = Product.BrandName + " - " + Lang.Translate("twofactor", "controllerurl").TrimEnd(':');
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      MaximizeBox = false;
      MinimizeBox = false;
      ClientSize = new Size(420, 110);
      Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);

      var labelUrl = new Label { AutoSize = true, Location = new Point(12, 12), Text = Lang.Translate("twofactor", "controllerurl") };
      textBoxUrl = new TextBox { Name = "textBoxUrl", Location = new Point(12, 34), Width = 396, Text = new ControllersSettings().GetController() };
      var buttonSave = new Button { Name = "buttonSave", Location = new Point(12, 70), Size = new Size(110, 30), Text = Lang.Translate("twofactor", "save") };
      var buttonCancel = new Button { Location = new Point(298, 70), Size = new Size(110, 30), Text = Lang.Translate("twofactor", "cancel"), DialogResult = DialogResult.Cancel };
      buttonSave.Click += ButtonSave_Click;
      Controls.AddRange(new Control[] { labelUrl, textBoxUrl, buttonSave, buttonCancel });
      AcceptButton = buttonSave;
      CancelButton = buttonCancel;
    }

    private void ButtonSave_Click(object sender, EventArgs e)
    {
      Uri url;
      if (!Uri.TryCreate(textBoxUrl.Text.Trim(), UriKind.Absolute, out url) || (url.Scheme != Uri.UriSchemeHttp && url.Scheme != Uri.UriSchemeHttps))
      {
        // The dialog stays open for a correction.
        MessageBox.Show(Lang.Translate("twofactor", "invalidurl"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      TwoFactorSettings.Enable();
      ControllersSettings.SetRole("Application");
      ControllersSettings.SetController(url.ToString());
      DialogResult = DialogResult.Yes;
    }
  }
}
