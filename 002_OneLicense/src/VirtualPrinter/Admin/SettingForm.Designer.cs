using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VirtualPrinter.Admin
{
  internal partial class SettingForm
  {
    private IContainer components;
    private TableLayoutPanel tableLayoutPanelMain;
    private TableLayoutPanel tableLayoutPanelButtons;
    private Button buttonSave;
    private Button buttonCancel;
    private Label labelTitle;
    private TextBox textBoxDescription;
    private Label labelDescription;
    private Label labelValue;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(SettingForm));
      tableLayoutPanelMain = new TableLayoutPanel();
      tableLayoutPanelButtons = new TableLayoutPanel();
      buttonSave = new Button();
      buttonCancel = new Button();
      labelTitle = new Label();
      textBoxDescription = new TextBox();
      labelDescription = new Label();
      labelValue = new Label();
      tableLayoutPanelMain.SuspendLayout();
      tableLayoutPanelButtons.SuspendLayout();
      SuspendLayout();
      // 
      // tableLayoutPanelMain
      // 
      tableLayoutPanelMain.ColumnCount = 1;
      tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutPanelMain.Controls.Add(tableLayoutPanelButtons, 0, 6);
      tableLayoutPanelMain.Controls.Add(labelTitle, 0, 0);
      tableLayoutPanelMain.Controls.Add(textBoxDescription, 0, 2);
      tableLayoutPanelMain.Controls.Add(labelDescription, 0, 1);
      tableLayoutPanelMain.Controls.Add(labelValue, 0, 3);
      tableLayoutPanelMain.Dock = DockStyle.Fill;
      tableLayoutPanelMain.Location = new Point(0, 0);
      tableLayoutPanelMain.Margin = new Padding(2);
      tableLayoutPanelMain.Name = "tableLayoutPanelMain";
      tableLayoutPanelMain.Padding = new Padding(7);
      tableLayoutPanelMain.RowCount = 7;
      tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
      tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
      tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
      tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 18F));
      tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
      tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
      tableLayoutPanelMain.Size = new Size(382, 306);
      tableLayoutPanelMain.TabIndex = 1;
      // 
      // tableLayoutPanelButtons
      // 
      tableLayoutPanelButtons.CausesValidation = false;
      tableLayoutPanelButtons.ColumnCount = 2;
      tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tableLayoutPanelButtons.Controls.Add(buttonSave, 0, 0);
      tableLayoutPanelButtons.Controls.Add(buttonCancel, 1, 0);
      tableLayoutPanelButtons.Dock = DockStyle.Fill;
      tableLayoutPanelButtons.Location = new Point(7, 269);
      tableLayoutPanelButtons.Margin = new Padding(0);
      tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
      tableLayoutPanelButtons.RowCount = 1;
      tableLayoutPanelButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutPanelButtons.Size = new Size(368, 30);
      tableLayoutPanelButtons.TabIndex = 17;
      // 
      // buttonSave
      // 
      buttonSave.Dock = DockStyle.Left;
      buttonSave.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      buttonSave.Location = new Point(5, 0);
      buttonSave.Margin = new Padding(5, 0, 0, 0);
      buttonSave.Name = "buttonSave";
      buttonSave.Size = new Size(110, 30);
      buttonSave.TabIndex = 4;
      buttonSave.Text = "Save";
      buttonSave.UseVisualStyleBackColor = true;
      buttonSave.Click += ButtonSave_Click;
      // 
      // buttonCancel
      // 
      buttonCancel.CausesValidation = false;
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.Dock = DockStyle.Right;
      buttonCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      buttonCancel.Location = new Point(256, 0);
      buttonCancel.Margin = new Padding(0, 0, 2, 0);
      buttonCancel.Name = "buttonCancel";
      buttonCancel.Size = new Size(110, 30);
      buttonCancel.TabIndex = 5;
      buttonCancel.Text = "Cancel";
      buttonCancel.UseVisualStyleBackColor = true;
      // 
      // labelTitle
      // 
      labelTitle.AutoSize = true;
      labelTitle.Font = new Font("Segoe UI", 8.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      labelTitle.Location = new Point(10, 7);
      labelTitle.Name = "labelTitle";
      labelTitle.Size = new Size(91, 15);
      labelTitle.TabIndex = 0;
      labelTitle.Text = "SETTING_TITLE";
      // 
      // textBoxDescription
      // 
      textBoxDescription.Dock = DockStyle.Fill;
      textBoxDescription.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      textBoxDescription.Location = new Point(10, 56);
      textBoxDescription.Multiline = true;
      textBoxDescription.Name = "textBoxDescription";
      textBoxDescription.ReadOnly = true;
      textBoxDescription.ScrollBars = ScrollBars.Vertical;
      textBoxDescription.Size = new Size(362, 133);
      textBoxDescription.TabIndex = 2;
      textBoxDescription.TabStop = false;
      textBoxDescription.Text = "SETTING_DESCRIPTION";
      // 
      // labelDescription
      // 
      labelDescription.AutoSize = true;
      labelDescription.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      labelDescription.Location = new Point(10, 40);
      labelDescription.Name = "labelDescription";
      labelDescription.Size = new Size(69, 13);
      labelDescription.TabIndex = 1;
      labelDescription.Text = "Description:";
      // 
      // labelValue
      // 
      labelValue.AutoSize = true;
      labelValue.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      labelValue.Location = new Point(10, 192);
      labelValue.Name = "labelValue";
      labelValue.Size = new Size(38, 13);
      labelValue.TabIndex = 3;
      labelValue.Text = "Value:";
      // 
      // SettingForm
      // 
      AcceptButton = buttonSave;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = buttonCancel;
      ClientSize = new Size(382, 306);
      Controls.Add(tableLayoutPanelMain);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Icon = (Icon) resources.GetObject("$this.Icon");
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "SettingForm";
      SizeGripStyle = SizeGripStyle.Hide;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Two factor authentication - Edit Setting";
      tableLayoutPanelMain.ResumeLayout(false);
      tableLayoutPanelMain.PerformLayout();
      tableLayoutPanelButtons.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
