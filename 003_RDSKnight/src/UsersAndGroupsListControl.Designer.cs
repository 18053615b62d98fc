using System.Drawing;

namespace RDS_Knight
{
    partial class UsersAndGroupsListControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Users");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Groups");
            this.groupBoxUsersAndGroups = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewUsersAndGroups = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.radioButtonLocal = new System.Windows.Forms.RadioButton();
            this.radioButtonDomain = new System.Windows.Forms.RadioButton();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.groupBoxUsersAndGroups.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxUsersAndGroups
            // 
            this.groupBoxUsersAndGroups.BackColor = System.Drawing.Color.White;
            this.groupBoxUsersAndGroups.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxUsersAndGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxUsersAndGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxUsersAndGroups.Location = new System.Drawing.Point(0, 0);
            this.groupBoxUsersAndGroups.Name = "groupBoxUsersAndGroups";
            this.groupBoxUsersAndGroups.Size = new System.Drawing.Size(376, 465);
            this.groupBoxUsersAndGroups.TabIndex = 0;
            this.groupBoxUsersAndGroups.TabStop = false;
            this.groupBoxUsersAndGroups.Text = "TITLE";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.treeViewUsersAndGroups, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonLocal, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonDomain, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(370, 446);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // treeViewUsersAndGroups
            // 
            this.treeViewUsersAndGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewUsersAndGroups.HideSelection = false;
            this.treeViewUsersAndGroups.ImageIndex = 0;
            this.treeViewUsersAndGroups.ImageList = this.imageList;
            this.treeViewUsersAndGroups.Location = new System.Drawing.Point(3, 3);
            this.treeViewUsersAndGroups.Name = "treeViewUsersAndGroups";
            treeNode3.ImageIndex = 0;
            treeNode3.Name = "NodeUsers";
            treeNode3.Text = "Users";
            treeNode4.ImageIndex = 1;
            treeNode4.Name = "NodeGroups";
            treeNode4.Text = "Groups";
            this.treeViewUsersAndGroups.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4});
            this.treeViewUsersAndGroups.SelectedImageIndex = 0;
            this.treeViewUsersAndGroups.Size = new System.Drawing.Size(364, 380);
            this.treeViewUsersAndGroups.TabIndex = 1;
            this.treeViewUsersAndGroups.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewUsersAndGroups_BeforeSelect);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // radioButtonLocal
            // 
            this.radioButtonLocal.AutoSize = true;
            this.radioButtonLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonLocal.Location = new System.Drawing.Point(3, 389);
            this.radioButtonLocal.Name = "radioButtonLocal";
            this.radioButtonLocal.Size = new System.Drawing.Size(364, 24);
            this.radioButtonLocal.TabIndex = 2;
            this.radioButtonLocal.TabStop = true;
            this.radioButtonLocal.Text = "Local Users and Groups";
            this.radioButtonLocal.UseVisualStyleBackColor = true;
            this.radioButtonLocal.CheckedChanged += new System.EventHandler(this.radioButtonLocal_CheckedChanged);
            // 
            // radioButtonDomain
            // 
            this.radioButtonDomain.AutoSize = true;
            this.radioButtonDomain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonDomain.Location = new System.Drawing.Point(3, 419);
            this.radioButtonDomain.Name = "radioButtonDomain";
            this.radioButtonDomain.Size = new System.Drawing.Size(364, 24);
            this.radioButtonDomain.TabIndex = 3;
            this.radioButtonDomain.TabStop = true;
            this.radioButtonDomain.Text = "DOMAIN Users and Groups";
            this.radioButtonDomain.UseVisualStyleBackColor = true;
            this.radioButtonDomain.CheckedChanged += new System.EventHandler(this.radioButtonDomain_CheckedChanged);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // UsersAndGroupsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxUsersAndGroups);
            this.Name = "UsersAndGroupsListControl";
            this.Size = new System.Drawing.Size(376, 465);
            this.Load += new System.EventHandler(this.UsersAndGroupsListControl_Load);
            this.groupBoxUsersAndGroups.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxUsersAndGroups;
        private System.Windows.Forms.ImageList imageList;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TreeView treeViewUsersAndGroups;
        private System.Windows.Forms.RadioButton radioButtonLocal;
        private System.Windows.Forms.RadioButton radioButtonDomain;

        private static Color WhitelistedColor = SystemColors.GrayText;
    }
}
