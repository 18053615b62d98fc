namespace RDS_Knight
{
    partial class CustomSecurityLevelForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomSecurityLevelForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageDesktopSecurity = new System.Windows.Forms.TabPage();
            this.treeViewDesktopSecurity = new System.Windows.Forms.TreeView();
            this.tabPageDisksControl = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDisksHide = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDisksHideUnselectAll = new System.Windows.Forms.Button();
            this.buttonDisksHideSelectAll = new System.Windows.Forms.Button();
            this.flowLayoutPanelDisksHide = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxDisksDeny = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDisksDenyUnselectAll = new System.Windows.Forms.Button();
            this.buttonDisksDenySelectAll = new System.Windows.Forms.Button();
            this.flowLayoutPanelDisksDeny = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPageApplicationsControl = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.listViewApplications = new System.Windows.Forms.ListView();
            this.imageListApplications = new System.Windows.Forms.ImageList(this.components);
            this.buttonApplicationsAdd = new System.Windows.Forms.Button();
            this.buttonApplicationRemove = new System.Windows.Forms.Button();
            this.groupBoxCurrentUserOrGroup = new System.Windows.Forms.GroupBox();
            this.labelCurrentUserOrGroup = new System.Windows.Forms.Label();
            this.groupBoxCurrentSecurityMode = new System.Windows.Forms.GroupBox();
            this.labelCurrentSecurityMode = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.labelApplicationsControlDescription = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageDesktopSecurity.SuspendLayout();
            this.tabPageDisksControl.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBoxDisksHide.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBoxDisksDeny.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tabPageApplicationsControl.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBoxCurrentUserOrGroup.SuspendLayout();
            this.groupBoxCurrentSecurityMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCurrentUserOrGroup, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCurrentSecurityMode, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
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
            this.labelTitle.Location = new System.Drawing.Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(758, 30);
            this.labelTitle.TabIndex = 8;
            this.labelTitle.Text = "Security Level Customization";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageDesktopSecurity);
            this.tabControl.Controls.Add(this.tabPageDisksControl);
            this.tabControl.Controls.Add(this.tabPageApplicationsControl);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 33);
            this.tabControl.Name = "tabControl";
            this.tableLayoutPanel1.SetRowSpan(this.tabControl, 3);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(567, 435);
            this.tabControl.TabIndex = 9;
            // 
            // tabPageDesktopSecurity
            // 
            this.tabPageDesktopSecurity.Controls.Add(this.treeViewDesktopSecurity);
            this.tabPageDesktopSecurity.Location = new System.Drawing.Point(4, 22);
            this.tabPageDesktopSecurity.Name = "tabPageDesktopSecurity";
            this.tabPageDesktopSecurity.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDesktopSecurity.Size = new System.Drawing.Size(559, 409);
            this.tabPageDesktopSecurity.TabIndex = 0;
            this.tabPageDesktopSecurity.Text = "Desktop Security";
            this.tabPageDesktopSecurity.UseVisualStyleBackColor = true;
            // 
            // treeViewDesktopSecurity
            // 
            this.treeViewDesktopSecurity.CheckBoxes = true;
            this.treeViewDesktopSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewDesktopSecurity.Location = new System.Drawing.Point(3, 3);
            this.treeViewDesktopSecurity.Name = "treeViewDesktopSecurity";
            this.treeViewDesktopSecurity.Size = new System.Drawing.Size(553, 403);
            this.treeViewDesktopSecurity.TabIndex = 0;
            // 
            // tabPageDisksControl
            // 
            this.tabPageDisksControl.Controls.Add(this.tableLayoutPanel3);
            this.tabPageDisksControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageDisksControl.Name = "tabPageDisksControl";
            this.tabPageDisksControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDisksControl.Size = new System.Drawing.Size(559, 409);
            this.tabPageDisksControl.TabIndex = 1;
            this.tabPageDisksControl.Text = "Disks Control";
            this.tabPageDisksControl.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupBoxDisksHide, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBoxDisksDeny, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(553, 403);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupBoxDisksHide
            // 
            this.groupBoxDisksHide.Controls.Add(this.tableLayoutPanel4);
            this.groupBoxDisksHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDisksHide.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDisksHide.Name = "groupBoxDisksHide";
            this.groupBoxDisksHide.Size = new System.Drawing.Size(547, 195);
            this.groupBoxDisksHide.TabIndex = 0;
            this.groupBoxDisksHide.TabStop = false;
            this.groupBoxDisksHide.Text = "Hide Selected Disks";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel4.Controls.Add(this.buttonDisksHideUnselectAll, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.buttonDisksHideSelectAll, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanelDisksHide, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(541, 176);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // buttonDisksHideUnselectAll
            // 
            this.buttonDisksHideUnselectAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDisksHideUnselectAll.Location = new System.Drawing.Point(313, 141);
            this.buttonDisksHideUnselectAll.Name = "buttonDisksHideUnselectAll";
            this.buttonDisksHideUnselectAll.Size = new System.Drawing.Size(184, 24);
            this.buttonDisksHideUnselectAll.TabIndex = 1;
            this.buttonDisksHideUnselectAll.Text = "Unselect all";
            this.buttonDisksHideUnselectAll.UseVisualStyleBackColor = true;
            this.buttonDisksHideUnselectAll.Click += new System.EventHandler(this.buttonDisksHideUnselectAll_Click);
            // 
            // buttonDisksHideSelectAll
            // 
            this.buttonDisksHideSelectAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDisksHideSelectAll.Location = new System.Drawing.Point(43, 141);
            this.buttonDisksHideSelectAll.Name = "buttonDisksHideSelectAll";
            this.buttonDisksHideSelectAll.Size = new System.Drawing.Size(184, 24);
            this.buttonDisksHideSelectAll.TabIndex = 0;
            this.buttonDisksHideSelectAll.Text = "Select all";
            this.buttonDisksHideSelectAll.UseVisualStyleBackColor = true;
            this.buttonDisksHideSelectAll.Click += new System.EventHandler(this.buttonDisksHideSelectAll_Click);
            // 
            // flowLayoutPanelDisksHide
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.flowLayoutPanelDisksHide, 5);
            this.flowLayoutPanelDisksHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelDisksHide.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelDisksHide.Name = "flowLayoutPanelDisksHide";
            this.flowLayoutPanelDisksHide.Size = new System.Drawing.Size(535, 132);
            this.flowLayoutPanelDisksHide.TabIndex = 2;
            // 
            // groupBoxDisksDeny
            // 
            this.groupBoxDisksDeny.Controls.Add(this.tableLayoutPanel5);
            this.groupBoxDisksDeny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDisksDeny.Location = new System.Drawing.Point(3, 204);
            this.groupBoxDisksDeny.Name = "groupBoxDisksDeny";
            this.groupBoxDisksDeny.Size = new System.Drawing.Size(547, 196);
            this.groupBoxDisksDeny.TabIndex = 1;
            this.groupBoxDisksDeny.TabStop = false;
            this.groupBoxDisksDeny.Text = "Deny Access to Selected Disks";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel5.Controls.Add(this.buttonDisksDenyUnselectAll, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.buttonDisksDenySelectAll, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanelDisksDeny, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(541, 177);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // buttonDisksDenyUnselectAll
            // 
            this.buttonDisksDenyUnselectAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDisksDenyUnselectAll.Location = new System.Drawing.Point(313, 142);
            this.buttonDisksDenyUnselectAll.Name = "buttonDisksDenyUnselectAll";
            this.buttonDisksDenyUnselectAll.Size = new System.Drawing.Size(184, 24);
            this.buttonDisksDenyUnselectAll.TabIndex = 1;
            this.buttonDisksDenyUnselectAll.Text = "Unselect all";
            this.buttonDisksDenyUnselectAll.UseVisualStyleBackColor = true;
            this.buttonDisksDenyUnselectAll.Click += new System.EventHandler(this.buttonDisksDenyUnselectAll_Click);
            // 
            // buttonDisksDenySelectAll
            // 
            this.buttonDisksDenySelectAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDisksDenySelectAll.Location = new System.Drawing.Point(43, 142);
            this.buttonDisksDenySelectAll.Name = "buttonDisksDenySelectAll";
            this.buttonDisksDenySelectAll.Size = new System.Drawing.Size(184, 24);
            this.buttonDisksDenySelectAll.TabIndex = 0;
            this.buttonDisksDenySelectAll.Text = "Select all";
            this.buttonDisksDenySelectAll.UseVisualStyleBackColor = true;
            this.buttonDisksDenySelectAll.Click += new System.EventHandler(this.buttonDisksDenySelectAll_Click);
            // 
            // flowLayoutPanelDisksDeny
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.flowLayoutPanelDisksDeny, 5);
            this.flowLayoutPanelDisksDeny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelDisksDeny.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelDisksDeny.Name = "flowLayoutPanelDisksDeny";
            this.flowLayoutPanelDisksDeny.Size = new System.Drawing.Size(535, 133);
            this.flowLayoutPanelDisksDeny.TabIndex = 2;
            // 
            // tabPageApplicationsControl
            // 
            this.tabPageApplicationsControl.Controls.Add(this.tableLayoutPanel6);
            this.tabPageApplicationsControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageApplicationsControl.Name = "tabPageApplicationsControl";
            this.tabPageApplicationsControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageApplicationsControl.Size = new System.Drawing.Size(559, 409);
            this.tabPageApplicationsControl.TabIndex = 2;
            this.tabPageApplicationsControl.Text = "Applications Control";
            this.tabPageApplicationsControl.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 5;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel6.Controls.Add(this.listViewApplications, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonApplicationsAdd, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.buttonApplicationRemove, 3, 3);
            this.tableLayoutPanel6.Controls.Add(this.labelApplicationsControlDescription, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(553, 403);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // listViewApplications
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.listViewApplications, 5);
            this.listViewApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewApplications.HideSelection = false;
            this.listViewApplications.LargeImageList = this.imageListApplications;
            this.listViewApplications.Location = new System.Drawing.Point(3, 3);
            this.listViewApplications.MultiSelect = false;
            this.listViewApplications.Name = "listViewApplications";
            this.listViewApplications.Size = new System.Drawing.Size(547, 319);
            this.listViewApplications.TabIndex = 0;
            this.listViewApplications.UseCompatibleStateImageBehavior = false;
            this.listViewApplications.SelectedIndexChanged += new System.EventHandler(this.listViewApplications_SelectedIndexChanged);
            // 
            // imageListApplications
            // 
            this.imageListApplications.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListApplications.ImageSize = new System.Drawing.Size(32, 32);
            this.imageListApplications.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonApplicationsAdd
            // 
            this.buttonApplicationsAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonApplicationsAdd.Location = new System.Drawing.Point(43, 368);
            this.buttonApplicationsAdd.Name = "buttonApplicationsAdd";
            this.buttonApplicationsAdd.Size = new System.Drawing.Size(190, 24);
            this.buttonApplicationsAdd.TabIndex = 1;
            this.buttonApplicationsAdd.Text = "Add";
            this.buttonApplicationsAdd.UseVisualStyleBackColor = true;
            this.buttonApplicationsAdd.Click += new System.EventHandler(this.buttonApplicationsAdd_Click);
            // 
            // buttonApplicationRemove
            // 
            this.buttonApplicationRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonApplicationRemove.Location = new System.Drawing.Point(319, 368);
            this.buttonApplicationRemove.Name = "buttonApplicationRemove";
            this.buttonApplicationRemove.Size = new System.Drawing.Size(190, 24);
            this.buttonApplicationRemove.TabIndex = 2;
            this.buttonApplicationRemove.Text = "Remove";
            this.buttonApplicationRemove.UseVisualStyleBackColor = true;
            this.buttonApplicationRemove.Click += new System.EventHandler(this.buttonApplicationRemove_Click);
            // 
            // groupBoxCurrentUserOrGroup
            // 
            this.groupBoxCurrentUserOrGroup.Controls.Add(this.labelCurrentUserOrGroup);
            this.groupBoxCurrentUserOrGroup.Location = new System.Drawing.Point(576, 47);
            this.groupBoxCurrentUserOrGroup.Margin = new System.Windows.Forms.Padding(3, 17, 3, 3);
            this.groupBoxCurrentUserOrGroup.Name = "groupBoxCurrentUserOrGroup";
            this.groupBoxCurrentUserOrGroup.Size = new System.Drawing.Size(185, 46);
            this.groupBoxCurrentUserOrGroup.TabIndex = 11;
            this.groupBoxCurrentUserOrGroup.TabStop = false;
            this.groupBoxCurrentUserOrGroup.Text = "Currently customizing";
            // 
            // labelCurrentUserOrGroup
            // 
            this.labelCurrentUserOrGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurrentUserOrGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentUserOrGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(75)))), ((int)(((byte)(115)))));
            this.labelCurrentUserOrGroup.Location = new System.Drawing.Point(3, 16);
            this.labelCurrentUserOrGroup.Name = "labelCurrentUserOrGroup";
            this.labelCurrentUserOrGroup.Size = new System.Drawing.Size(179, 27);
            this.labelCurrentUserOrGroup.TabIndex = 0;
            this.labelCurrentUserOrGroup.Text = "DOMAIN\\USER";
            this.labelCurrentUserOrGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxCurrentSecurityMode
            // 
            this.groupBoxCurrentSecurityMode.Controls.Add(this.labelCurrentSecurityMode);
            this.groupBoxCurrentSecurityMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCurrentSecurityMode.Location = new System.Drawing.Point(576, 113);
            this.groupBoxCurrentSecurityMode.Margin = new System.Windows.Forms.Padding(3, 17, 3, 3);
            this.groupBoxCurrentSecurityMode.Name = "groupBoxCurrentSecurityMode";
            this.groupBoxCurrentSecurityMode.Size = new System.Drawing.Size(185, 46);
            this.groupBoxCurrentSecurityMode.TabIndex = 10;
            this.groupBoxCurrentSecurityMode.TabStop = false;
            this.groupBoxCurrentSecurityMode.Text = "Currently based on";
            // 
            // labelCurrentSecurityMode
            // 
            this.labelCurrentSecurityMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurrentSecurityMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentSecurityMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(75)))), ((int)(((byte)(115)))));
            this.labelCurrentSecurityMode.Location = new System.Drawing.Point(3, 16);
            this.labelCurrentSecurityMode.Name = "labelCurrentSecurityMode";
            this.labelCurrentSecurityMode.Size = new System.Drawing.Size(179, 27);
            this.labelCurrentSecurityMode.TabIndex = 1;
            this.labelCurrentSecurityMode.Text = "SECURITY_MODE";
            this.labelCurrentSecurityMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "exe";
            // 
            // labelApplicationsControlDescription
            // 
            this.labelApplicationsControlDescription.AutoSize = true;
            this.tableLayoutPanel6.SetColumnSpan(this.labelApplicationsControlDescription, 5);
            this.labelApplicationsControlDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelApplicationsControlDescription.Location = new System.Drawing.Point(3, 325);
            this.labelApplicationsControlDescription.Name = "labelApplicationsControlDescription";
            this.labelApplicationsControlDescription.Size = new System.Drawing.Size(547, 30);
            this.labelApplicationsControlDescription.TabIndex = 3;
            this.labelApplicationsControlDescription.Text = "Applications listed above will be prohibited.";
            this.labelApplicationsControlDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CustomSecurityLevelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(764, 471);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CustomSecurityLevelForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RDS-Knight - Security Level Customization";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CustomSecurityLevelForm_FormClosed);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageDesktopSecurity.ResumeLayout(false);
            this.tabPageDisksControl.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBoxDisksHide.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.groupBoxDisksDeny.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tabPageApplicationsControl.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.groupBoxCurrentUserOrGroup.ResumeLayout(false);
            this.groupBoxCurrentSecurityMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageDesktopSecurity;
        private System.Windows.Forms.TabPage tabPageDisksControl;
        private System.Windows.Forms.TabPage tabPageApplicationsControl;
        private System.Windows.Forms.TreeView treeViewDesktopSecurity;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBoxDisksHide;
        private System.Windows.Forms.GroupBox groupBoxDisksDeny;
        private System.Windows.Forms.GroupBox groupBoxCurrentUserOrGroup;
        private System.Windows.Forms.Label labelCurrentUserOrGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button buttonDisksHideUnselectAll;
        private System.Windows.Forms.Button buttonDisksHideSelectAll;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelDisksHide;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button buttonDisksDenyUnselectAll;
        private System.Windows.Forms.Button buttonDisksDenySelectAll;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelDisksDeny;
        private System.Windows.Forms.ListView listViewApplications;
        private System.Windows.Forms.ImageList imageListApplications;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button buttonApplicationsAdd;
        private System.Windows.Forms.Button buttonApplicationRemove;
        private System.Windows.Forms.GroupBox groupBoxCurrentSecurityMode;
        private System.Windows.Forms.Label labelCurrentSecurityMode;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label labelApplicationsControlDescription;
    }
}
