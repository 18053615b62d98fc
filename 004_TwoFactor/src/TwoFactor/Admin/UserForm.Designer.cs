namespace TwoFactor.Admin
{
    internal partial class UserForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserForm));
            this.buttonEditUser = new System.Windows.Forms.Button();
            this.radioButtonApp = new System.Windows.Forms.RadioButton();
            this.radioButtonSms = new System.Windows.Forms.RadioButton();
            this.textBoxPhoneNumber = new System.Windows.Forms.TextBox();
            this.labelPhoneNumber = new System.Windows.Forms.Label();
            this.labelPhoneNumberExample = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonEditUser
            // 
            this.buttonEditUser.BackColor = System.Drawing.Color.White;
            this.buttonEditUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEditUser.FlatAppearance.BorderSize = 0;
            this.buttonEditUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEditUser.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditUser.Image = global::TwoFactor.Admin.Properties.Resources.edit;
            this.buttonEditUser.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEditUser.Location = new System.Drawing.Point(339, 143);
            this.buttonEditUser.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.buttonEditUser.Name = "buttonEditUser";
            this.buttonEditUser.Size = new System.Drawing.Size(160, 40);
            this.buttonEditUser.TabIndex = 2;
            this.buttonEditUser.Text = "Edit User";
            this.buttonEditUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEditUser.UseVisualStyleBackColor = false;
            this.buttonEditUser.Click += new System.EventHandler(this.ButtonEditUser_Click);
            // 
            // radioButtonApp
            // 
            this.radioButtonApp.AutoSize = true;
            this.radioButtonApp.Checked = true;
            this.radioButtonApp.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonApp.Location = new System.Drawing.Point(40, 29);
            this.radioButtonApp.Name = "radioButtonApp";
            this.radioButtonApp.Size = new System.Drawing.Size(353, 17);
            this.radioButtonApp.TabIndex = 3;
            this.radioButtonApp.TabStop = true;
            this.radioButtonApp.Text = "Use an authentication app to receive verification codes (default)";
            this.radioButtonApp.UseVisualStyleBackColor = true;
            this.radioButtonApp.CheckedChanged += new System.EventHandler(this.RadioButtonApp_CheckedChanged);
            // 
            // radioButtonSms
            // 
            this.radioButtonSms.AutoSize = true;
            this.radioButtonSms.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonSms.Location = new System.Drawing.Point(40, 52);
            this.radioButtonSms.Name = "radioButtonSms";
            this.radioButtonSms.Size = new System.Drawing.Size(196, 17);
            this.radioButtonSms.TabIndex = 4;
            this.radioButtonSms.Text = "Receive verification codes by SMS";
            this.radioButtonSms.UseVisualStyleBackColor = true;
            this.radioButtonSms.CheckedChanged += new System.EventHandler(this.RadioButtonSms_CheckedChanged);
            // 
            // textBoxPhoneNumber
            // 
            this.textBoxPhoneNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPhoneNumber.Location = new System.Drawing.Point(245, 89);
            this.textBoxPhoneNumber.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.textBoxPhoneNumber.MaxLength = 32;
            this.textBoxPhoneNumber.Name = "textBoxPhoneNumber";
            this.textBoxPhoneNumber.Size = new System.Drawing.Size(254, 22);
            this.textBoxPhoneNumber.TabIndex = 5;
            this.textBoxPhoneNumber.TextChanged += new System.EventHandler(this.TextBoxPhoneNumber_TextChanged);
            this.textBoxPhoneNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxPhoneNumber_KeyPress);
            // 
            // labelPhoneNumber
            // 
            this.labelPhoneNumber.AutoSize = true;
            this.labelPhoneNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhoneNumber.Location = new System.Drawing.Point(37, 92);
            this.labelPhoneNumber.MinimumSize = new System.Drawing.Size(110, 0);
            this.labelPhoneNumber.Name = "labelPhoneNumber";
            this.labelPhoneNumber.Size = new System.Drawing.Size(110, 13);
            this.labelPhoneNumber.TabIndex = 6;
            this.labelPhoneNumber.Text = "Phone Number:";
            this.labelPhoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPhoneNumberExample
            // 
            this.labelPhoneNumberExample.AutoSize = true;
            this.labelPhoneNumberExample.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhoneNumberExample.Location = new System.Drawing.Point(242, 114);
            this.labelPhoneNumberExample.Name = "labelPhoneNumberExample";
            this.labelPhoneNumberExample.Size = new System.Drawing.Size(103, 13);
            this.labelPhoneNumberExample.TabIndex = 7;
            this.labelPhoneNumberExample.Text = "e.g. +15555550123";
            // 
            // UserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(532, 205);
            this.Controls.Add(this.labelPhoneNumberExample);
            this.Controls.Add(this.labelPhoneNumber);
            this.Controls.Add(this.textBoxPhoneNumber);
            this.Controls.Add(this.radioButtonSms);
            this.Controls.Add(this.radioButtonApp);
            this.Controls.Add(this.buttonEditUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "UserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit User";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonEditUser;
        private System.Windows.Forms.RadioButton radioButtonApp;
        private System.Windows.Forms.RadioButton radioButtonSms;
        private System.Windows.Forms.TextBox textBoxPhoneNumber;
        private System.Windows.Forms.Label labelPhoneNumber;
        private System.Windows.Forms.Label labelPhoneNumberExample;
    }
}
