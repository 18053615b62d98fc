namespace VirtualPrinter.Admin
{
    internal partial class LicenseControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxLicenseStatus = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelLicenseStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelLicense = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxStatus = new System.Windows.Forms.PictureBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.flowLayoutPanelSerialNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxSerialNumber = new System.Windows.Forms.PictureBox();
            this.labelComputerId = new System.Windows.Forms.Label();
            this.textBoxComputerId = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxComputerName = new System.Windows.Forms.PictureBox();
            this.labelComputerName = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tileRehost = new VirtualPrinter.Admin.Tile();
            this.tileBuyNow = new VirtualPrinter.Admin.Tile();
            this.tileActivate = new VirtualPrinter.Admin.Tile();
            this.flowLayoutPanelTiles = new System.Windows.Forms.FlowLayoutPanel();
            this.tileRefresh = new VirtualPrinter.Admin.Tile();
            this.groupBoxLicenseStatus.SuspendLayout();
            this.flowLayoutPanelLicenseStatus.SuspendLayout();
            this.flowLayoutPanelLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
            this.flowLayoutPanelSerialNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSerialNumber)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComputerName)).BeginInit();
            this.flowLayoutPanelTiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLicenseStatus
            // 
            this.groupBoxLicenseStatus.Controls.Add(this.flowLayoutPanelLicenseStatus);
            this.groupBoxLicenseStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLicenseStatus.Location = new System.Drawing.Point(40, 240);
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
            this.pictureBoxStatus.Image = global::VirtualPrinter.Admin.Properties.Resources.license;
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
            this.labelStatus.Size = new System.Drawing.Size(100, 26);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "License Activated";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanelSerialNumber
            // 
            this.flowLayoutPanelSerialNumber.Controls.Add(this.pictureBoxSerialNumber);
            this.flowLayoutPanelSerialNumber.Controls.Add(this.labelComputerId);
            this.flowLayoutPanelSerialNumber.Controls.Add(this.textBoxComputerId);
            this.flowLayoutPanelSerialNumber.Location = new System.Drawing.Point(3, 39);
            this.flowLayoutPanelSerialNumber.Name = "flowLayoutPanelSerialNumber";
            this.flowLayoutPanelSerialNumber.Size = new System.Drawing.Size(714, 30);
            this.flowLayoutPanelSerialNumber.TabIndex = 4;
            // 
            // pictureBoxSerialNumber
            // 
            this.pictureBoxSerialNumber.Image = global::VirtualPrinter.Admin.Properties.Resources.license_serialnumber;
            this.pictureBoxSerialNumber.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxSerialNumber.Name = "pictureBoxSerialNumber";
            this.pictureBoxSerialNumber.Size = new System.Drawing.Size(26, 26);
            this.pictureBoxSerialNumber.TabIndex = 2;
            this.pictureBoxSerialNumber.TabStop = false;
            // 
            // labelComputerId
            // 
            this.labelComputerId.AutoSize = true;
            this.labelComputerId.Location = new System.Drawing.Point(35, 0);
            this.labelComputerId.Name = "labelComputerId";
            this.labelComputerId.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.labelComputerId.Size = new System.Drawing.Size(81, 26);
            this.labelComputerId.TabIndex = 3;
            this.labelComputerId.Text = "Computer ID:";
            this.labelComputerId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxComputerId
            // 
            this.textBoxComputerId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxComputerId.Location = new System.Drawing.Point(122, 3);
            this.textBoxComputerId.MaxLength = 12;
            this.textBoxComputerId.Name = "textBoxComputerId";
            this.textBoxComputerId.ReadOnly = true;
            this.textBoxComputerId.Size = new System.Drawing.Size(120, 22);
            this.textBoxComputerId.TabIndex = 4;
            this.textBoxComputerId.Text = "UNREGISTERED";
            this.textBoxComputerId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.pictureBoxComputerName.Image = global::VirtualPrinter.Admin.Properties.Resources.computer;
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
            this.labelComputerName.Size = new System.Drawing.Size(159, 26);
            this.labelComputerName.TabIndex = 3;
            this.labelComputerName.Text = "Computer name: UNKNOWN";
            this.labelComputerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "lic";
            // 
            // tileRehost
            // 
            this.tileRehost.BackColor = System.Drawing.Color.White;
            this.tileRehost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileRehost.HasHoverEffect = true;
            this.tileRehost.Icon = global::VirtualPrinter.Admin.Properties.Resources.rehost_add;
            this.tileRehost.Location = new System.Drawing.Point(0, 100);
            this.tileRehost.Margin = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.tileRehost.Name = "tileRehost";
            this.tileRehost.Size = new System.Drawing.Size(726, 37);
            this.tileRehost.TabIndex = 4;
            this.tileRehost.Title = "Rehost an existing license";
            this.tileRehost.TileClick += new System.EventHandler(this.TileRehost_TileClick);
            // 
            // tileBuyNow
            // 
            this.tileBuyNow.BackColor = System.Drawing.Color.White;
            this.tileBuyNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileBuyNow.HasHoverEffect = true;
            this.tileBuyNow.Icon = global::VirtualPrinter.Admin.Properties.Resources.license_cart;
            this.tileBuyNow.Location = new System.Drawing.Point(0, 50);
            this.tileBuyNow.Margin = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.tileBuyNow.Name = "tileBuyNow";
            this.tileBuyNow.Size = new System.Drawing.Size(726, 37);
            this.tileBuyNow.TabIndex = 3;
            this.tileBuyNow.Title = "Buy Now";
            this.tileBuyNow.TileClick += new System.EventHandler(this.TileBuyNow_TileClick);
            // 
            // tileActivate
            // 
            this.tileActivate.BackColor = System.Drawing.Color.White;
            this.tileActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileActivate.HasHoverEffect = true;
            this.tileActivate.Icon = global::VirtualPrinter.Admin.Properties.Resources.license;
            this.tileActivate.Location = new System.Drawing.Point(0, 0);
            this.tileActivate.Margin = new System.Windows.Forms.Padding(0);
            this.tileActivate.Name = "tileActivate";
            this.tileActivate.Size = new System.Drawing.Size(726, 37);
            this.tileActivate.TabIndex = 0;
            this.tileActivate.Title = "Activate your license";
            this.tileActivate.TileClick += new System.EventHandler(this.TileActivate_TileClick);
            // 
            // flowLayoutPanelTiles
            // 
            this.flowLayoutPanelTiles.Controls.Add(this.tileActivate);
            this.flowLayoutPanelTiles.Controls.Add(this.tileBuyNow);
            this.flowLayoutPanelTiles.Controls.Add(this.tileRehost);
            this.flowLayoutPanelTiles.Controls.Add(this.tileRefresh);
            this.flowLayoutPanelTiles.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelTiles.Location = new System.Drawing.Point(40, 29);
            this.flowLayoutPanelTiles.Name = "flowLayoutPanelTiles";
            this.flowLayoutPanelTiles.Size = new System.Drawing.Size(726, 205);
            this.flowLayoutPanelTiles.TabIndex = 8;
            // 
            // tileRefresh
            // 
            this.tileRefresh.BackColor = System.Drawing.Color.White;
            this.tileRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileRefresh.HasHoverEffect = true;
            this.tileRefresh.Icon = global::VirtualPrinter.Admin.Properties.Resources.refresh;
            this.tileRefresh.Location = new System.Drawing.Point(0, 150);
            this.tileRefresh.Margin = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.tileRefresh.Name = "tileRefresh";
            this.tileRefresh.Size = new System.Drawing.Size(726, 37);
            this.tileRefresh.TabIndex = 5;
            this.tileRefresh.Title = "Refresh";
            this.tileRefresh.TileClick += new System.EventHandler(this.TileRefresh_TileClick);
            // 
            // LicenseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanelTiles);
            this.Controls.Add(this.groupBoxLicenseStatus);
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
            this.flowLayoutPanelTiles.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private VirtualPrinter.Admin.Tile tileActivate;
        private System.Windows.Forms.GroupBox groupBoxLicenseStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelLicenseStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelLicense;
        private System.Windows.Forms.PictureBox pictureBoxStatus;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSerialNumber;
        private System.Windows.Forms.PictureBox pictureBoxSerialNumber;
        private System.Windows.Forms.Label labelComputerId;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.PictureBox pictureBoxComputerName;
        private System.Windows.Forms.Label labelComputerName;
        private VirtualPrinter.Admin.Tile tileBuyNow;
        private VirtualPrinter.Admin.Tile tileRehost;
        private System.Windows.Forms.TextBox textBoxComputerId;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTiles;
        private VirtualPrinter.Admin.Tile tileRefresh;
    }
}
