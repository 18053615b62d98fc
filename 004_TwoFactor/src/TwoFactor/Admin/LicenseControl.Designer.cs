namespace TwoFactor.Admin
{
    partial class LicenseControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tileActivate = new TwoFactor.Admin.Tile();
            this.groupBoxLicenseStatus = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelLicenseStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelLicense = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxStatus = new System.Windows.Forms.PictureBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.flowLayoutPanelSerialNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxSerialNumber = new System.Windows.Forms.PictureBox();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxComputerName = new System.Windows.Forms.PictureBox();
            this.labelComputerName = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorkerReachPortal = new System.ComponentModel.BackgroundWorker();
            this.groupBoxLicenseStatus.SuspendLayout();
            this.flowLayoutPanelLicenseStatus.SuspendLayout();
            this.flowLayoutPanelLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
            this.flowLayoutPanelSerialNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSerialNumber)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComputerName)).BeginInit();
            this.SuspendLayout();
            // 
            // tileActivate
            // 
            this.tileActivate.BackColor = System.Drawing.Color.White;
            this.tileActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileActivate.HasHoverEffect = true;
            this.tileActivate.Icon = global::TwoFactor.Admin.Properties.Resources.license;
            this.tileActivate.Location = new System.Drawing.Point(40, 29);
            this.tileActivate.Name = "tileActivate";
            this.tileActivate.Size = new System.Drawing.Size(726, 37);
            this.tileActivate.TabIndex = 0;
            this.tileActivate.Title = "Activate your license";
            this.tileActivate.TileClick += new System.EventHandler(this.TileActivate_TileClick);
            // 
            // groupBoxLicenseStatus
            // 
            this.groupBoxLicenseStatus.Controls.Add(this.flowLayoutPanelLicenseStatus);
            this.groupBoxLicenseStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLicenseStatus.Location = new System.Drawing.Point(40, 147);
            this.groupBoxLicenseStatus.Name = "groupBoxLicenseStatus";
            this.groupBoxLicenseStatus.Size = new System.Drawing.Size(726, 129);
            this.groupBoxLicenseStatus.TabIndex = 2;
            this.groupBoxLicenseStatus.TabStop = false;
            this.groupBoxLicenseStatus.Text = " License Status ";
            // 
            // flowLayoutPanelLicenseStatus
            // 
            this.flowLayoutPanelLicenseStatus.Controls.Add(this.flowLayoutPanelLicense);
            this.flowLayoutPanelLicenseStatus.Controls.Add(this.flowLayoutPanelSerialNumber);
            this.flowLayoutPanelLicenseStatus.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanelLicenseStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelLicenseStatus.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelLicenseStatus.Location = new System.Drawing.Point(3, 18);
            this.flowLayoutPanelLicenseStatus.Name = "flowLayoutPanelLicenseStatus";
            this.flowLayoutPanelLicenseStatus.Size = new System.Drawing.Size(720, 108);
            this.flowLayoutPanelLicenseStatus.TabIndex = 0;
            // 
            // flowLayoutPanelLicense
            // 
            this.flowLayoutPanelLicense.Controls.Add(this.pictureBoxStatus);
            this.flowLayoutPanelLicense.Controls.Add(this.labelStatus);
            this.flowLayoutPanelLicense.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelLicense.Name = "flowLayoutPanelLicense";
            this.flowLayoutPanelLicense.Size = new System.Drawing.Size(714, 30);
            this.flowLayoutPanelLicense.TabIndex = 3;
            // 
            // pictureBoxStatus
            // 
            this.pictureBoxStatus.Image = global::TwoFactor.Admin.Properties.Resources.license;
            this.pictureBoxStatus.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxStatus.Name = "pictureBoxStatus";
            this.pictureBoxStatus.Size = new System.Drawing.Size(26, 26);
            this.pictureBoxStatus.TabIndex = 0;
            this.pictureBoxStatus.TabStop = false;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(35, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.labelStatus.Size = new System.Drawing.Size(249, 26);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "License Activated - Ultimate Protection edition";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanelSerialNumber
            // 
            this.flowLayoutPanelSerialNumber.Controls.Add(this.pictureBoxSerialNumber);
            this.flowLayoutPanelSerialNumber.Controls.Add(this.labelSerialNumber);
            this.flowLayoutPanelSerialNumber.Controls.Add(this.textBoxSerialNumber);
            this.flowLayoutPanelSerialNumber.Location = new System.Drawing.Point(3, 39);
            this.flowLayoutPanelSerialNumber.Name = "flowLayoutPanelSerialNumber";
            this.flowLayoutPanelSerialNumber.Size = new System.Drawing.Size(714, 30);
            this.flowLayoutPanelSerialNumber.TabIndex = 4;
            // 
            // pictureBoxSerialNumber
            // 
            this.pictureBoxSerialNumber.Image = global::TwoFactor.Admin.Properties.Resources.license_serialnumber;
            this.pictureBoxSerialNumber.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxSerialNumber.Name = "pictureBoxSerialNumber";
            this.pictureBoxSerialNumber.Size = new System.Drawing.Size(26, 26);
            this.pictureBoxSerialNumber.TabIndex = 2;
            this.pictureBoxSerialNumber.TabStop = false;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Location = new System.Drawing.Point(35, 0);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.labelSerialNumber.Size = new System.Drawing.Size(88, 26);
            this.labelSerialNumber.TabIndex = 3;
            this.labelSerialNumber.Text = "Serial Number:";
            this.labelSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.BackColor = System.Drawing.Color.White;
            this.textBoxSerialNumber.Location = new System.Drawing.Point(129, 3);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(145, 22);
            this.textBoxSerialNumber.TabIndex = 5;
            this.textBoxSerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.pictureBoxComputerName);
            this.flowLayoutPanel4.Controls.Add(this.labelComputerName);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 75);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(714, 30);
            this.flowLayoutPanel4.TabIndex = 6;
            // 
            // pictureBoxComputerName
            // 
            this.pictureBoxComputerName.Image = global::TwoFactor.Admin.Properties.Resources.computer;
            this.pictureBoxComputerName.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxComputerName.Name = "pictureBoxComputerName";
            this.pictureBoxComputerName.Size = new System.Drawing.Size(26, 26);
            this.pictureBoxComputerName.TabIndex = 2;
            this.pictureBoxComputerName.TabStop = false;
            // 
            // labelComputerName
            // 
            this.labelComputerName.AutoSize = true;
            this.labelComputerName.Location = new System.Drawing.Point(35, 0);
            this.labelComputerName.Name = "labelComputerName";
            this.labelComputerName.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.labelComputerName.Size = new System.Drawing.Size(194, 26);
            this.labelComputerName.TabIndex = 3;
            this.labelComputerName.Text = "Computer name: COMPUTER-NAME";
            this.labelComputerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "lic";
            // 
            // backgroundWorkerReachPortal
            // 
            this.backgroundWorkerReachPortal.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerReachPortal_DoWork);
            // 
            // LicenseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLicenseStatus);
            this.Controls.Add(this.tileActivate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "LicenseControl";
            this.groupBoxLicenseStatus.ResumeLayout(false);
            this.flowLayoutPanelLicenseStatus.ResumeLayout(false);
            this.flowLayoutPanelLicense.ResumeLayout(false);
            this.flowLayoutPanelLicense.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).EndInit();
            this.flowLayoutPanelSerialNumber.ResumeLayout(false);
            this.flowLayoutPanelSerialNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSerialNumber)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComputerName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Tile tileActivate;
        private System.Windows.Forms.GroupBox groupBoxLicenseStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelLicenseStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelLicense;
        private System.Windows.Forms.PictureBox pictureBoxStatus;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSerialNumber;
        private System.Windows.Forms.PictureBox pictureBoxSerialNumber;
        private System.Windows.Forms.Label labelSerialNumber;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.PictureBox pictureBoxComputerName;
        private System.Windows.Forms.Label labelComputerName;
        private System.ComponentModel.BackgroundWorker backgroundWorkerReachPortal;
    }
}
