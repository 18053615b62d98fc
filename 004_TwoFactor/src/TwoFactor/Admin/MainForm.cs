using System;
using System.Drawing;
using System.Windows.Forms;
using OneLicense;
using TwoFactor.Common;

namespace TwoFactor.Admin
{
  /// <summary>
  /// Admin window: a side menu in column 0 and the selected page in the cell at column 1, row 2
  /// of tableLayoutPanelMain.
  /// </summary>
  internal class MainForm : Form
  {
    private readonly TableLayoutPanel tableLayoutPanelMain;
    private readonly FlowLayoutPanel flowLayoutPanelMenu;
    private readonly Button buttonHome;
    private readonly Button buttonUsersGroups;
    private readonly Button buttonLicense;

    internal MainForm()
    {
      SuspendLayout();
      Text = Lang.Translate("twofactor", "title") + " - " + Product.BrandName;
      BackColor = Color.White;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(1006, 639);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      StartPosition = FormStartPosition.CenterScreen;

      tableLayoutPanelMain = new TableLayoutPanel { ColumnCount = 2, RowCount = 3, Dock = DockStyle.Fill, Margin = new Padding(0) };
      tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
      tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 4F));
      tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
      tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      var line = new Label { BackColor = Color.FromArgb(252, 146, 4), Dock = DockStyle.Fill, Margin = new Padding(0) };
      tableLayoutPanelMain.Controls.Add(line, 0, 0);
      tableLayoutPanelMain.SetColumnSpan(line, 2);
      tableLayoutPanelMain.Controls.Add(new Label
      {
        Dock = DockStyle.Fill,
        Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Point, 0),
        ForeColor = Color.DimGray,
        Margin = new Padding(0),
        Text = Lang.Translate("twofactor", "title"),
        TextAlign = ContentAlignment.MiddleLeft
      }, 1, 1);

      flowLayoutPanelMenu = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Margin = new Padding(0), WrapContents = false };
      buttonHome = CreateMenuButton(Lang.Translate("twofactor", "home"), Properties.Resources.home, (sender, e) => DisplayHome());
      buttonUsersGroups = CreateMenuButton(Lang.Translate("twofactor", "usersgroups"), Properties.Resources.users, (sender, e) =>
      {
        Display(new ManageUsersGroupsControl());
        HighlightButton(buttonUsersGroups);
      });
      buttonLicense = CreateMenuButton(Lang.Translate("twofactor", "license"), Properties.Resources.license, (sender, e) => DisplayLicense());
      tableLayoutPanelMain.Controls.Add(flowLayoutPanelMenu, 0, 2);
      Controls.Add(tableLayoutPanelMain);
      ResumeLayout(false);

      // Refresh first so that the pages read the current license state.
      UnifiedLicense.Refresh(LicenseModel.TwoFA, false);
      Load += (sender, e) => DisplayHome();
    }

    /// <summary>
    /// Pages call this after a change of licence or mode. No menu button depends on either, so
    /// every page stays reachable.
    /// </summary>
    internal void RefreshButtonsStates()
    {
    }

    internal void DisplayLicense()
    {
      Display(new LicenseControl());
      HighlightButton(buttonLicense);
    }

    private void DisplayHome()
    {
      Display(new HomeControl());
      HighlightButton(buttonHome);
    }

    /// <summary>
    /// A page of another type replaces the one in the content cell; a page of the same type is
    /// kept with its state.
    /// </summary>
    private void Display(AbstractControl control)
    {
      Control activeTabContent = tableLayoutPanelMain.GetControlFromPosition(1, 2);
      if (activeTabContent != null && activeTabContent.GetType() != control.GetType())
      {
        tableLayoutPanelMain.Controls.Remove(activeTabContent);
      }
      if (activeTabContent == null || activeTabContent.GetType() != control.GetType())
      {
        tableLayoutPanelMain.Controls.Add(control, 1, 2);
        control.Focus();
      }
    }

    private void HighlightButton(Button selectedButton)
    {
      foreach (Control control in flowLayoutPanelMenu.Controls)
      {
        control.BackColor = control == selectedButton ? Color.FromArgb(224, 224, 224) : Color.White;
      }
    }

    private Button CreateMenuButton(string text, Image image, EventHandler click)
    {
      var button = new Button
      {
        Cursor = Cursors.Hand,
        FlatStyle = FlatStyle.Flat,
        Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0),
        Image = image,
        ImageAlign = ContentAlignment.MiddleLeft,
        Margin = new Padding(0),
        Size = new Size(200, 45),
        Text = "  " + text.ToUpperInvariant(),
        TextAlign = ContentAlignment.MiddleLeft,
        TextImageRelation = TextImageRelation.ImageBeforeText
      };
      button.FlatAppearance.BorderSize = 0;
      button.Click += click;
      flowLayoutPanelMenu.Controls.Add(button);
      return button;
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
      if (ModifierKeys == Keys.None && keyData == Keys.Escape)
      {
        Close();
        return true;
      }
      return base.ProcessDialogKey(keyData);
    }
  }
}
