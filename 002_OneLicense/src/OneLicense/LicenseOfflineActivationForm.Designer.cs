namespace OneLicense
{
    partial class LicenseOfflineActivationForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelLine;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxUrl;
        private System.Windows.Forms.Button buttonCopyUrl;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button buttonActivate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseOfflineActivationForm));
            labelLine = new System.Windows.Forms.Label();
            labelTitle = new System.Windows.Forms.Label();
            textBoxUrl = new System.Windows.Forms.TextBox();
            buttonCopyUrl = new System.Windows.Forms.Button();
            openFileDialog = new System.Windows.Forms.OpenFileDialog();
            buttonActivate = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // labelLine
            // 
            labelLine.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            labelLine.Location = new System.Drawing.Point(0, 0);
            labelLine.Margin = new System.Windows.Forms.Padding(0);
            labelLine.Name = "labelLine";
            labelLine.Size = new System.Drawing.Size(790, 4);
            labelLine.TabIndex = 1;
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            labelTitle.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelTitle.ForeColor = System.Drawing.Color.DimGray;
            labelTitle.Location = new System.Drawing.Point(40, 29);
            labelTitle.Margin = new System.Windows.Forms.Padding(0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(163, 25);
            labelTitle.TabIndex = 9;
            labelTitle.Text = "License Activation";
            labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxUrl
            // 
            textBoxUrl.BackColor = System.Drawing.Color.White;
            textBoxUrl.Location = new System.Drawing.Point(181, 91);
            textBoxUrl.Name = "textBoxUrl";
            textBoxUrl.ReadOnly = true;
            textBoxUrl.Size = new System.Drawing.Size(595, 20);
            textBoxUrl.TabIndex = 15;
            // 
            // buttonCopyUrl
            // 
            buttonCopyUrl.BackColor = System.Drawing.Color.White;
            buttonCopyUrl.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonCopyUrl.FlatAppearance.BorderSize = 0;
            buttonCopyUrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonCopyUrl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonCopyUrl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            buttonCopyUrl.Location = new System.Drawing.Point(45, 79);
            buttonCopyUrl.Name = "buttonCopyUrl";
            buttonCopyUrl.Size = new System.Drawing.Size(125, 42);
            buttonCopyUrl.TabIndex = 17;
            buttonCopyUrl.Text = "Copy activation URL";
            buttonCopyUrl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            buttonCopyUrl.UseVisualStyleBackColor = false;
            buttonCopyUrl.Click += ButtonCopyUrl_Click;
            // 
            // openFileDialog
            // 
            openFileDialog.DefaultExt = "ini";
            // 
            // buttonActivate
            // 
            buttonActivate.BackColor = System.Drawing.Color.White;
            buttonActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonActivate.FlatAppearance.BorderSize = 0;
            buttonActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonActivate.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonActivate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonActivate.Location = new System.Drawing.Point(45, 137);
            buttonActivate.Name = "buttonActivate";
            buttonActivate.Size = new System.Drawing.Size(731, 42);
            buttonActivate.TabIndex = 18;
            buttonActivate.Text = "Activate your license";
            buttonActivate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonActivate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            buttonActivate.UseVisualStyleBackColor = false;
            buttonActivate.Click += ButtonActivate_TileClick;
            // 
            // LicenseOfflineActivationForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(790, 515);
            Controls.Add(buttonActivate);
            Controls.Add(buttonCopyUrl);
            Controls.Add(textBoxUrl);
            Controls.Add(labelTitle);
            Controls.Add(labelLine);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "LicenseOfflineActivationForm";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "License Activation";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
