namespace TwoFactor.Admin
{
  internal partial class HomeControl
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeControl));
      this.panelStatus = new System.Windows.Forms.Panel();
      this.radioButtonDisabled = new System.Windows.Forms.RadioButton();
      this.labelStatus = new System.Windows.Forms.Label();
      this.panelController = new System.Windows.Forms.Panel();
      this.radioButtonController = new System.Windows.Forms.RadioButton();
      this.panelApplications = new System.Windows.Forms.Panel();
      this.radioButtonApplications = new System.Windows.Forms.RadioButton();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.panelControllerUrl = new System.Windows.Forms.Panel();
      this.pictureBoxServerUrl = new System.Windows.Forms.PictureBox();
      this.textBoxControllerUrl = new System.Windows.Forms.TextBox();
      this.labelControllerUrl = new System.Windows.Forms.Label();
      this.buttonEdit = new System.Windows.Forms.Button();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.tileLicense = new TwoFactor.Admin.Tile();
      this.panelStatus.SuspendLayout();
      this.panelController.SuspendLayout();
      this.panelApplications.SuspendLayout();
      this.panelControllerUrl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServerUrl)).BeginInit();
      this.SuspendLayout();
      // 
      // panelStatus
      // 
      this.panelStatus.BackColor = System.Drawing.Color.White;
      this.panelStatus.Controls.Add(this.radioButtonDisabled);
      this.panelStatus.Controls.Add(this.labelStatus);
      this.panelStatus.Cursor = System.Windows.Forms.Cursors.Hand;
      this.panelStatus.Location = new System.Drawing.Point(40, 29);
      this.panelStatus.Name = "panelStatus";
      this.panelStatus.Size = new System.Drawing.Size(726, 40);
      this.panelStatus.TabIndex = 25;
      // 
      // radioButtonDisabled
      // 
      this.radioButtonDisabled.AutoSize = true;
      this.radioButtonDisabled.Checked = true;
      this.radioButtonDisabled.Dock = System.Windows.Forms.DockStyle.Fill;
      this.radioButtonDisabled.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.radioButtonDisabled.Location = new System.Drawing.Point(0, 0);
      this.radioButtonDisabled.Name = "radioButtonDisabled";
      this.radioButtonDisabled.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
      this.radioButtonDisabled.Size = new System.Drawing.Size(726, 40);
      this.radioButtonDisabled.TabIndex = 30;
      this.radioButtonDisabled.TabStop = true;
      this.radioButtonDisabled.Text = "Disable two-factor authentication on this server.";
      this.radioButtonDisabled.UseVisualStyleBackColor = true;
      this.radioButtonDisabled.CheckedChanged += new System.EventHandler(this.RadioButtonDisabled_CheckedChanged);
      // 
      // labelStatus
      // 
      this.labelStatus.Location = new System.Drawing.Point(0, 0);
      this.labelStatus.Name = "labelStatus";
      this.labelStatus.Size = new System.Drawing.Size(100, 23);
      this.labelStatus.TabIndex = 31;
      // 
      // panelController
      // 
      this.panelController.BackColor = System.Drawing.Color.White;
      this.panelController.Controls.Add(this.radioButtonController);
      this.panelController.Cursor = System.Windows.Forms.Cursors.Hand;
      this.panelController.Location = new System.Drawing.Point(40, 89);
      this.panelController.Name = "panelController";
      this.panelController.Size = new System.Drawing.Size(726, 40);
      this.panelController.TabIndex = 26;
      // 
      // radioButtonController
      // 
      this.radioButtonController.AutoSize = true;
      this.radioButtonController.Checked = true;
      this.radioButtonController.Dock = System.Windows.Forms.DockStyle.Fill;
      this.radioButtonController.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.radioButtonController.Location = new System.Drawing.Point(0, 0);
      this.radioButtonController.Name = "radioButtonController";
      this.radioButtonController.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
      this.radioButtonController.Size = new System.Drawing.Size(726, 40);
      this.radioButtonController.TabIndex = 31;
      this.radioButtonController.TabStop = true;
      this.radioButtonController.Text = "Enable 2FA for the MelvoVo Gateway and stand-alone application servers";
      this.radioButtonController.UseVisualStyleBackColor = true;
      // 
      // panelApplications
      // 
      this.panelApplications.BackColor = System.Drawing.Color.White;
      this.panelApplications.Controls.Add(this.radioButtonApplications);
      this.panelApplications.Cursor = System.Windows.Forms.Cursors.Hand;
      this.panelApplications.Location = new System.Drawing.Point(40, 149);
      this.panelApplications.Name = "panelApplications";
      this.panelApplications.Size = new System.Drawing.Size(726, 40);
      this.panelApplications.TabIndex = 27;
      // 
      // radioButtonApplications
      // 
      this.radioButtonApplications.AutoSize = true;
      this.radioButtonApplications.Checked = true;
      this.radioButtonApplications.Dock = System.Windows.Forms.DockStyle.Fill;
      this.radioButtonApplications.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.radioButtonApplications.Location = new System.Drawing.Point(0, 0);
      this.radioButtonApplications.Name = "radioButtonApplications";
      this.radioButtonApplications.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
      this.radioButtonApplications.Size = new System.Drawing.Size(726, 40);
      this.radioButtonApplications.TabIndex = 32;
      this.radioButtonApplications.TabStop = true;
      this.radioButtonApplications.Text = "Enable 2FA for MelvoVo Application Servers only";
      this.radioButtonApplications.UseVisualStyleBackColor = true;
      // 
      // buttonHelp
      // 
      this.buttonHelp.BackColor = System.Drawing.Color.White;
      this.buttonHelp.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonHelp.FlatAppearance.BorderSize = 0;
      this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonHelp.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.buttonHelp.Image = (System.Drawing.Image)resources.GetObject("buttonHelp.Image");
      this.buttonHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonHelp.Location = new System.Drawing.Point(641, 483);
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Size = new System.Drawing.Size(125, 42);
      this.buttonHelp.TabIndex = 23;
      this.buttonHelp.Text = " Help";
      this.buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonHelp.UseVisualStyleBackColor = false;
      this.buttonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
      // 
      // panelControllerUrl
      // 
      this.panelControllerUrl.BackColor = System.Drawing.Color.White;
      this.panelControllerUrl.Controls.Add(this.pictureBoxServerUrl);
      this.panelControllerUrl.Controls.Add(this.textBoxControllerUrl);
      this.panelControllerUrl.Controls.Add(this.labelControllerUrl);
      this.panelControllerUrl.Cursor = System.Windows.Forms.Cursors.Default;
      this.panelControllerUrl.Location = new System.Drawing.Point(40, 209);
      this.panelControllerUrl.Name = "panelControllerUrl";
      this.panelControllerUrl.Size = new System.Drawing.Size(628, 37);
      this.panelControllerUrl.TabIndex = 31;
      this.panelControllerUrl.Visible = false;
      // 
      // pictureBoxServerUrl
      // 
      this.pictureBoxServerUrl.Image = (System.Drawing.Image)resources.GetObject("pictureBoxServerUrl.Image");
      this.pictureBoxServerUrl.Location = new System.Drawing.Point(9, 7);
      this.pictureBoxServerUrl.Name = "pictureBoxServerUrl";
      this.pictureBoxServerUrl.Size = new System.Drawing.Size(24, 24);
      this.pictureBoxServerUrl.TabIndex = 20;
      this.pictureBoxServerUrl.TabStop = false;
      // 
      // textBoxControllerUrl
      // 
      this.textBoxControllerUrl.Location = new System.Drawing.Point(226, 7);
      this.textBoxControllerUrl.Name = "textBoxControllerUrl";
      this.textBoxControllerUrl.ReadOnly = true;
      this.textBoxControllerUrl.Size = new System.Drawing.Size(394, 20);
      this.textBoxControllerUrl.TabIndex = 16;
      // 
      // labelControllerUrl
      // 
      this.labelControllerUrl.AutoSize = true;
      this.labelControllerUrl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.labelControllerUrl.Location = new System.Drawing.Point(44, 12);
      this.labelControllerUrl.Name = "labelControllerUrl";
      this.labelControllerUrl.Size = new System.Drawing.Size(176, 13);
      this.labelControllerUrl.TabIndex = 15;
      this.labelControllerUrl.Text = "URL of the authentication server:";
      // 
      // buttonEdit
      // 
      this.buttonEdit.BackColor = System.Drawing.Color.White;
      this.buttonEdit.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonEdit.FlatAppearance.BorderSize = 0;
      this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonEdit.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.buttonEdit.Image = TwoFactor.Admin.Properties.Resources.edit;
      this.buttonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonEdit.Location = new System.Drawing.Point(684, 209);
      this.buttonEdit.Name = "buttonEdit";
      this.buttonEdit.Size = new System.Drawing.Size(82, 37);
      this.buttonEdit.TabIndex = 32;
      this.buttonEdit.Text = "Edit";
      this.buttonEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonEdit.UseVisualStyleBackColor = false;
      this.buttonEdit.Visible = false;
      this.buttonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
      // 
      // openFileDialog
      // 
      this.openFileDialog.DefaultExt = "lic";
      this.openFileDialog.FileName = "license.lic";
      // 
      // tileLicense
      // 
      this.tileLicense.BackColor = System.Drawing.Color.White;
      this.tileLicense.Cursor = System.Windows.Forms.Cursors.Hand;
      this.tileLicense.HasHoverEffect = true;
      this.tileLicense.Icon = TwoFactor.Admin.Properties.Resources.status_ok;
      this.tileLicense.Location = new System.Drawing.Point(40, 430);
      this.tileLicense.Name = "tileLicense";
      this.tileLicense.Size = new System.Drawing.Size(726, 37);
      this.tileLicense.TabIndex = 33;
      this.tileLicense.Title = "Permanent license activated.";
      this.tileLicense.TileClick += new System.EventHandler(this.TileLicense_TileClick);
      // 
      // HomeControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.Controls.Add(this.tileLicense);
      this.Controls.Add(this.buttonEdit);
      this.Controls.Add(this.panelControllerUrl);
      this.Controls.Add(this.panelApplications);
      this.Controls.Add(this.panelController);
      this.Controls.Add(this.panelStatus);
      this.Controls.Add(this.buttonHelp);
      this.Location = new System.Drawing.Point(0, 0);
      this.Name = "HomeControl";
      this.Load += new System.EventHandler(this.HomeControl_Load);
      this.panelStatus.ResumeLayout(false);
      this.panelStatus.PerformLayout();
      this.panelController.ResumeLayout(false);
      this.panelController.PerformLayout();
      this.panelApplications.ResumeLayout(false);
      this.panelApplications.PerformLayout();
      this.panelControllerUrl.ResumeLayout(false);
      this.panelControllerUrl.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServerUrl)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Button buttonHelp;
    private System.Windows.Forms.Panel panelStatus;
    private System.Windows.Forms.Label labelStatus;
    private System.Windows.Forms.Panel panelController;
    private System.Windows.Forms.RadioButton radioButtonDisabled;
    private System.Windows.Forms.RadioButton radioButtonController;
    private System.Windows.Forms.Panel panelApplications;
    private System.Windows.Forms.RadioButton radioButtonApplications;
    private System.Windows.Forms.Panel panelControllerUrl;
    private System.Windows.Forms.TextBox textBoxControllerUrl;
    private System.Windows.Forms.Label labelControllerUrl;
    private System.Windows.Forms.PictureBox pictureBoxServerUrl;
    private System.Windows.Forms.Button buttonEdit;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private Tile tileLicense;
  }
}
