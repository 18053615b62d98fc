namespace OneLicense
{
    partial class LicenseActivationForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelLine;
        private System.Windows.Forms.WebBrowser webBrowser;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseActivationForm));
            labelLine = new System.Windows.Forms.Label();
            webBrowser = new System.Windows.Forms.WebBrowser();
            SuspendLayout();
            // 
            // labelLine
            // 
            labelLine.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            labelLine.Location = new System.Drawing.Point(0, 0);
            labelLine.Margin = new System.Windows.Forms.Padding(0);
            labelLine.Name = "labelLine";
            labelLine.Size = new System.Drawing.Size(806, 4);
            labelLine.TabIndex = 1;
            // 
            // webBrowser
            // 
            webBrowser.AllowWebBrowserDrop = false;
            webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            webBrowser.Location = new System.Drawing.Point(0, 4);
            webBrowser.Margin = new System.Windows.Forms.Padding(10);
            webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.ScriptErrorsSuppressed = true;
            webBrowser.ScrollBarsEnabled = false;
            webBrowser.Size = new System.Drawing.Size(806, 635);
            webBrowser.TabIndex = 2;
            webBrowser.TabStop = false;
            webBrowser.DocumentCompleted += WebBrowser_DocumentCompleted;
            // 
            // LicenseActivationForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(806, 639);
            Controls.Add(webBrowser);
            Controls.Add(labelLine);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "LicenseActivationForm";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "License Activation";
            FormClosing += LicenseActivationForm_FormClosing;
            ResumeLayout(false);
        }
    }
}
