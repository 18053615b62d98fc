namespace RDS_Knight
{
    partial class SettingsAndLicenseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsAndLicenseForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBoxProtectionStatus = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxHomelandAccessProtection = new System.Windows.Forms.PictureBox();
            this.labelHomelandAccessProtection = new System.Windows.Forms.Label();
            this.pictureBoxWorkingHoursRestrictions = new System.Windows.Forms.PictureBox();
            this.labelWorkingHoursRestrictions = new System.Windows.Forms.Label();
            this.pictureBoxBruteForceAttacksDefender = new System.Windows.Forms.PictureBox();
            this.labelBruteForceAttacksDefender = new System.Windows.Forms.Label();
            this.pictureBoxSecurityLevelPerUser = new System.Windows.Forms.PictureBox();
            this.labelSecurityLevelPerUser = new System.Windows.Forms.Label();
            this.pictureBoxEndpointProtection = new System.Windows.Forms.PictureBox();
            this.labelEndpointProtection = new System.Windows.Forms.Label();
            this.groupBoxServer = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.labelServerName = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.labelLicenseStatus = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.labelEndOfSupportDate = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.comboBoxLang = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonActivateLicense = new System.Windows.Forms.Button();
            this.buttonCheckForUpdate = new System.Windows.Forms.Button();
            this.buttonPinCode = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonUsersWhitelist = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxProtectionStatus.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomelandAccessProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkingHoursRestrictions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBruteForceAttacksDefender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecurityLevelPerUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEndpointProtection)).BeginInit();
            this.groupBoxServer.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxProtectionStatus, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxServer, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelVersion, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxLang, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(764, 471);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelTitle, 2);
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(75)))), ((int)(((byte)(115)))));
            this.labelTitle.Location = new System.Drawing.Point(13, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(738, 30);
            this.labelTitle.TabIndex = 7;
            this.labelTitle.Text = "Settings and License";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxProtectionStatus
            // 
            this.groupBoxProtectionStatus.Controls.Add(this.flowLayoutPanel1);
            this.groupBoxProtectionStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProtectionStatus.Location = new System.Drawing.Point(13, 33);
            this.groupBoxProtectionStatus.Name = "groupBoxProtectionStatus";
            this.groupBoxProtectionStatus.Size = new System.Drawing.Size(366, 169);
            this.groupBoxProtectionStatus.TabIndex = 8;
            this.groupBoxProtectionStatus.TabStop = false;
            this.groupBoxProtectionStatus.Text = "Protection Status";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.pictureBoxHomelandAccessProtection);
            this.flowLayoutPanel1.Controls.Add(this.labelHomelandAccessProtection);
            this.flowLayoutPanel1.Controls.Add(this.pictureBoxWorkingHoursRestrictions);
            this.flowLayoutPanel1.Controls.Add(this.labelWorkingHoursRestrictions);
            this.flowLayoutPanel1.Controls.Add(this.pictureBoxBruteForceAttacksDefender);
            this.flowLayoutPanel1.Controls.Add(this.labelBruteForceAttacksDefender);
            this.flowLayoutPanel1.Controls.Add(this.pictureBoxSecurityLevelPerUser);
            this.flowLayoutPanel1.Controls.Add(this.labelSecurityLevelPerUser);
            this.flowLayoutPanel1.Controls.Add(this.pictureBoxEndpointProtection);
            this.flowLayoutPanel1.Controls.Add(this.labelEndpointProtection);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(360, 150);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // pictureBoxHomelandAccessProtection
            // 
            this.pictureBoxHomelandAccessProtection.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHomelandAccessProtection.Image")));
            this.pictureBoxHomelandAccessProtection.Location = new System.Drawing.Point(6, 6);
            this.pictureBoxHomelandAccessProtection.Name = "pictureBoxHomelandAccessProtection";
            this.pictureBoxHomelandAccessProtection.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxHomelandAccessProtection.TabIndex = 1;
            this.pictureBoxHomelandAccessProtection.TabStop = false;
            // 
            // labelHomelandAccessProtection
            // 
            this.labelHomelandAccessProtection.AutoSize = true;
            this.flowLayoutPanel1.SetFlowBreak(this.labelHomelandAccessProtection, true);
            this.labelHomelandAccessProtection.Location = new System.Drawing.Point(28, 8);
            this.labelHomelandAccessProtection.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelHomelandAccessProtection.Name = "labelHomelandAccessProtection";
            this.labelHomelandAccessProtection.Size = new System.Drawing.Size(144, 13);
            this.labelHomelandAccessProtection.TabIndex = 0;
            this.labelHomelandAccessProtection.Text = "Homeland Access Protection";
            // 
            // pictureBoxWorkingHoursRestrictions
            // 
            this.pictureBoxWorkingHoursRestrictions.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWorkingHoursRestrictions.Image")));
            this.pictureBoxWorkingHoursRestrictions.Location = new System.Drawing.Point(6, 28);
            this.pictureBoxWorkingHoursRestrictions.Name = "pictureBoxWorkingHoursRestrictions";
            this.pictureBoxWorkingHoursRestrictions.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxWorkingHoursRestrictions.TabIndex = 2;
            this.pictureBoxWorkingHoursRestrictions.TabStop = false;
            // 
            // labelWorkingHoursRestrictions
            // 
            this.labelWorkingHoursRestrictions.AutoSize = true;
            this.flowLayoutPanel1.SetFlowBreak(this.labelWorkingHoursRestrictions, true);
            this.labelWorkingHoursRestrictions.Location = new System.Drawing.Point(28, 30);
            this.labelWorkingHoursRestrictions.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelWorkingHoursRestrictions.Name = "labelWorkingHoursRestrictions";
            this.labelWorkingHoursRestrictions.Size = new System.Drawing.Size(136, 13);
            this.labelWorkingHoursRestrictions.TabIndex = 3;
            this.labelWorkingHoursRestrictions.Text = "Working Hours Restrictions";
            // 
            // pictureBoxBruteForceAttacksDefender
            // 
            this.pictureBoxBruteForceAttacksDefender.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBruteForceAttacksDefender.Image")));
            this.pictureBoxBruteForceAttacksDefender.Location = new System.Drawing.Point(6, 50);
            this.pictureBoxBruteForceAttacksDefender.Name = "pictureBoxBruteForceAttacksDefender";
            this.pictureBoxBruteForceAttacksDefender.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxBruteForceAttacksDefender.TabIndex = 5;
            this.pictureBoxBruteForceAttacksDefender.TabStop = false;
            // 
            // labelBruteForceAttacksDefender
            // 
            this.labelBruteForceAttacksDefender.AutoSize = true;
            this.flowLayoutPanel1.SetFlowBreak(this.labelBruteForceAttacksDefender, true);
            this.labelBruteForceAttacksDefender.Location = new System.Drawing.Point(28, 52);
            this.labelBruteForceAttacksDefender.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelBruteForceAttacksDefender.Name = "labelBruteForceAttacksDefender";
            this.labelBruteForceAttacksDefender.Size = new System.Drawing.Size(148, 13);
            this.labelBruteForceAttacksDefender.TabIndex = 4;
            this.labelBruteForceAttacksDefender.Text = "Brute-Force Attacks Defender";
            // 
            // pictureBoxSecurityLevelPerUser
            // 
            this.pictureBoxSecurityLevelPerUser.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSecurityLevelPerUser.Image")));
            this.pictureBoxSecurityLevelPerUser.Location = new System.Drawing.Point(6, 72);
            this.pictureBoxSecurityLevelPerUser.Name = "pictureBoxSecurityLevelPerUser";
            this.pictureBoxSecurityLevelPerUser.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSecurityLevelPerUser.TabIndex = 7;
            this.pictureBoxSecurityLevelPerUser.TabStop = false;
            // 
            // labelSecurityLevelPerUser
            // 
            this.labelSecurityLevelPerUser.AutoSize = true;
            this.flowLayoutPanel1.SetFlowBreak(this.labelSecurityLevelPerUser, true);
            this.labelSecurityLevelPerUser.Location = new System.Drawing.Point(28, 74);
            this.labelSecurityLevelPerUser.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelSecurityLevelPerUser.Name = "labelSecurityLevelPerUser";
            this.labelSecurityLevelPerUser.Size = new System.Drawing.Size(115, 13);
            this.labelSecurityLevelPerUser.TabIndex = 6;
            this.labelSecurityLevelPerUser.Text = "Security Level per user";
            // 
            // pictureBoxEndpointProtection
            // 
            this.pictureBoxEndpointProtection.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEndpointProtection.Image")));
            this.pictureBoxEndpointProtection.Location = new System.Drawing.Point(6, 94);
            this.pictureBoxEndpointProtection.Name = "pictureBoxEndpointProtection";
            this.pictureBoxEndpointProtection.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxEndpointProtection.TabIndex = 9;
            this.pictureBoxEndpointProtection.TabStop = false;
            // 
            // labelEndpointProtection
            // 
            this.labelEndpointProtection.AutoSize = true;
            this.flowLayoutPanel1.SetFlowBreak(this.labelEndpointProtection, true);
            this.labelEndpointProtection.Location = new System.Drawing.Point(28, 96);
            this.labelEndpointProtection.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelEndpointProtection.Name = "labelEndpointProtection";
            this.labelEndpointProtection.Size = new System.Drawing.Size(194, 13);
            this.labelEndpointProtection.TabIndex = 8;
            this.labelEndpointProtection.Text = "Endpoint Protection and Device Control";
            // 
            // groupBoxServer
            // 
            this.groupBoxServer.Controls.Add(this.flowLayoutPanel2);
            this.groupBoxServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxServer.Location = new System.Drawing.Point(13, 238);
            this.groupBoxServer.Name = "groupBoxServer";
            this.groupBoxServer.Size = new System.Drawing.Size(366, 169);
            this.groupBoxServer.TabIndex = 9;
            this.groupBoxServer.TabStop = false;
            this.groupBoxServer.Text = "RDS Server";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.pictureBox6);
            this.flowLayoutPanel2.Controls.Add(this.labelServerName);
            this.flowLayoutPanel2.Controls.Add(this.labelName);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox7);
            this.flowLayoutPanel2.Controls.Add(this.labelSerialNumber);
            this.flowLayoutPanel2.Controls.Add(this.textBoxSerialNumber);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox8);
            this.flowLayoutPanel2.Controls.Add(this.labelLicenseStatus);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox9);
            this.flowLayoutPanel2.Controls.Add(this.labelEndOfSupportDate);
            this.flowLayoutPanel2.Controls.Add(this.labelDate);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(360, 150);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(6, 6);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(16, 16);
            this.pictureBox6.TabIndex = 1;
            this.pictureBox6.TabStop = false;
            // 
            // labelServerName
            // 
            this.labelServerName.AutoSize = true;
            this.labelServerName.Location = new System.Drawing.Point(28, 8);
            this.labelServerName.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelServerName.Name = "labelServerName";
            this.labelServerName.Size = new System.Drawing.Size(72, 13);
            this.labelServerName.TabIndex = 0;
            this.labelServerName.Text = "Server Name:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.flowLayoutPanel2.SetFlowBreak(this.labelName, true);
            this.labelName.Location = new System.Drawing.Point(106, 8);
            this.labelName.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 8;
            this.labelName.Text = "NAME";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(6, 28);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(16, 16);
            this.pictureBox7.TabIndex = 2;
            this.pictureBox7.TabStop = false;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Location = new System.Drawing.Point(28, 30);
            this.labelSerialNumber.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(76, 13);
            this.labelSerialNumber.TabIndex = 3;
            this.labelSerialNumber.Text = "Serial Number:";
            // 
            // textBoxSerialNumber
            // 
            this.flowLayoutPanel2.SetFlowBreak(this.textBoxSerialNumber, true);
            this.textBoxSerialNumber.Location = new System.Drawing.Point(110, 28);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(130, 20);
            this.textBoxSerialNumber.TabIndex = 12;
            this.textBoxSerialNumber.Text = "PXX XXX XXX";
            this.textBoxSerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(6, 54);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(16, 16);
            this.pictureBox8.TabIndex = 5;
            this.pictureBox8.TabStop = false;
            // 
            // labelLicenseStatus
            // 
            this.labelLicenseStatus.AutoSize = true;
            this.flowLayoutPanel2.SetFlowBreak(this.labelLicenseStatus, true);
            this.labelLicenseStatus.Location = new System.Drawing.Point(28, 56);
            this.labelLicenseStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelLicenseStatus.Name = "labelLicenseStatus";
            this.labelLicenseStatus.Size = new System.Drawing.Size(98, 13);
            this.labelLicenseStatus.TabIndex = 4;
            this.labelLicenseStatus.Text = "LICENSE STATUS";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(6, 76);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(16, 16);
            this.pictureBox9.TabIndex = 7;
            this.pictureBox9.TabStop = false;
            // 
            // labelEndOfSupportDate
            // 
            this.labelEndOfSupportDate.AutoSize = true;
            this.labelEndOfSupportDate.Location = new System.Drawing.Point(28, 78);
            this.labelEndOfSupportDate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelEndOfSupportDate.Name = "labelEndOfSupportDate";
            this.labelEndOfSupportDate.Size = new System.Drawing.Size(105, 13);
            this.labelEndOfSupportDate.TabIndex = 6;
            this.labelEndOfSupportDate.Text = "End of Support date:";
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.flowLayoutPanel2.SetFlowBreak(this.labelDate, true);
            this.labelDate.Location = new System.Drawing.Point(139, 78);
            this.labelDate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(36, 13);
            this.labelDate.TabIndex = 11;
            this.labelDate.Text = "DATE";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelVersion.Location = new System.Drawing.Point(13, 440);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(366, 31);
            this.labelVersion.TabIndex = 10;
            this.labelVersion.Text = "RDS-Knight - v";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxLang
            // 
            this.comboBoxLang.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBoxLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLang.FormattingEnabled = true;
            this.comboBoxLang.Location = new System.Drawing.Point(588, 443);
            this.comboBoxLang.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.comboBoxLang.Name = "comboBoxLang";
            this.comboBoxLang.Size = new System.Drawing.Size(160, 21);
            this.comboBoxLang.TabIndex = 15;
            this.comboBoxLang.SelectedIndexChanged += new System.EventHandler(this.comboBoxLang_SelectedIndexChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanel2.Controls.Add(this.buttonActivateLicense, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonCheckForUpdate, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonPinCode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonUsersWhitelist, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(385, 33);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(366, 169);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // buttonActivateLicense
            // 
            this.buttonActivateLicense.FlatAppearance.BorderSize = 0;
            this.buttonActivateLicense.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(204)))), ((int)(((byte)(230)))));
            this.buttonActivateLicense.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonActivateLicense.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(75)))), ((int)(((byte)(115)))));
            this.buttonActivateLicense.Image = ((System.Drawing.Image)(resources.GetObject("buttonActivateLicense.Image")));
            this.buttonActivateLicense.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonActivateLicense.Location = new System.Drawing.Point(233, 3);
            this.buttonActivateLicense.Name = "buttonActivateLicense";
            this.buttonActivateLicense.Size = new System.Drawing.Size(130, 66);
            this.buttonActivateLicense.TabIndex = 13;
            this.buttonActivateLicense.Text = "Activate License";
            this.buttonActivateLicense.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonActivateLicense.UseVisualStyleBackColor = true;
            this.buttonActivateLicense.Click += new System.EventHandler(this.buttonActivateLicense_Click);
            // 
            // buttonCheckForUpdate
            // 
            this.buttonCheckForUpdate.FlatAppearance.BorderSize = 0;
            this.buttonCheckForUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(204)))), ((int)(((byte)(230)))));
            this.buttonCheckForUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCheckForUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(75)))), ((int)(((byte)(115)))));
            this.buttonCheckForUpdate.Image = ((System.Drawing.Image)(resources.GetObject("buttonCheckForUpdate.Image")));
            this.buttonCheckForUpdate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonCheckForUpdate.Location = new System.Drawing.Point(233, 87);
            this.buttonCheckForUpdate.Name = "buttonCheckForUpdate";
            this.buttonCheckForUpdate.Size = new System.Drawing.Size(130, 66);
            this.buttonCheckForUpdate.TabIndex = 14;
            this.buttonCheckForUpdate.Text = "Check for Update";
            this.buttonCheckForUpdate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonCheckForUpdate.UseVisualStyleBackColor = true;
            this.buttonCheckForUpdate.Click += new System.EventHandler(this.buttonCheckForUpdate_Click);
            // 
            // buttonPinCode
            // 
            this.buttonPinCode.FlatAppearance.BorderSize = 0;
            this.buttonPinCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(204)))), ((int)(((byte)(230)))));
            this.buttonPinCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPinCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(75)))), ((int)(((byte)(115)))));
            this.buttonPinCode.Image = ((System.Drawing.Image)(resources.GetObject("buttonPinCode.Image")));
            this.buttonPinCode.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonPinCode.Location = new System.Drawing.Point(97, 3);
            this.buttonPinCode.Name = "buttonPinCode";
            this.buttonPinCode.Size = new System.Drawing.Size(130, 66);
            this.buttonPinCode.TabIndex = 15;
            this.buttonPinCode.Text = "Pin Code";
            this.buttonPinCode.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonPinCode.UseVisualStyleBackColor = true;
            this.buttonPinCode.Click += new System.EventHandler(this.buttonPinCode_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "lic";
            this.openFileDialog.FileName = "license.lic";
            // 
            // buttonUsersWhitelist
            // 
            this.buttonUsersWhitelist.FlatAppearance.BorderSize = 0;
            this.buttonUsersWhitelist.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(204)))), ((int)(((byte)(230)))));
            this.buttonUsersWhitelist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUsersWhitelist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(75)))), ((int)(((byte)(115)))));
            this.buttonUsersWhitelist.Image = global::RDS_Knight.Properties.Resources.user32;
            this.buttonUsersWhitelist.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonUsersWhitelist.Location = new System.Drawing.Point(97, 87);
            this.buttonUsersWhitelist.Name = "buttonUsersWhitelist";
            this.buttonUsersWhitelist.Size = new System.Drawing.Size(130, 66);
            this.buttonUsersWhitelist.TabIndex = 16;
            this.buttonUsersWhitelist.Text = "Users Whitelist";
            this.buttonUsersWhitelist.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonUsersWhitelist.UseVisualStyleBackColor = true;
            this.buttonUsersWhitelist.Click += new System.EventHandler(this.buttonUsersWhitelist_Click);
            // 
            // SettingsAndLicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(764, 471);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SettingsAndLicenseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RDS-Knight - Settings and License";
            this.Load += new System.EventHandler(this.SettingsAndLicenseForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxProtectionStatus.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomelandAccessProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkingHoursRestrictions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBruteForceAttacksDefender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecurityLevelPerUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEndpointProtection)).EndInit();
            this.groupBoxServer.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox groupBoxProtectionStatus;
        private System.Windows.Forms.GroupBox groupBoxServer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBoxHomelandAccessProtection;
        private System.Windows.Forms.Label labelHomelandAccessProtection;
        private System.Windows.Forms.PictureBox pictureBoxWorkingHoursRestrictions;
        private System.Windows.Forms.Label labelWorkingHoursRestrictions;
        private System.Windows.Forms.PictureBox pictureBoxBruteForceAttacksDefender;
        private System.Windows.Forms.Label labelBruteForceAttacksDefender;
        private System.Windows.Forms.PictureBox pictureBoxSecurityLevelPerUser;
        private System.Windows.Forms.Label labelSecurityLevelPerUser;
        private System.Windows.Forms.PictureBox pictureBoxEndpointProtection;
        private System.Windows.Forms.Label labelEndpointProtection;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label labelServerName;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label labelSerialNumber;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label labelLicenseStatus;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label labelEndOfSupportDate;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.ComboBox comboBoxLang;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Button buttonActivateLicense;
        private System.Windows.Forms.Button buttonCheckForUpdate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button buttonPinCode;
        private System.Windows.Forms.Button buttonUsersWhitelist;
    }
}
