/*
 * Runs the administration window: a left menu beside a content cell, where each click swaps the
 * page shown and shades the chosen entry grey while the others return to white. Pages go through
 * Display, and the main buttons through CollapseAllSubMenus and HighlightButton. The settings
 * submenu goes through ToggleSubMenu and HighlightSubMenuItem. The constructor refreshes the
 * license before any text is set and stops with a message box if it is no longer valid, and Load
 * then opens the home page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
	class MainForm : Form
	{
		// No highlighted sub-menu by default
		private Button previouslyHighlightedSubMenuItem;

		private IContainer components;
		private Label labelLineLeft;
		private TableLayoutPanel tableLayoutPanelMain;
		private PictureBox pictureBoxLogo;
		private Label labelTitle;
		private Label labelLineRight;
		private FlowLayoutPanel flowLayoutPanelMenu;
		private Button buttonHome;
		private Button buttonSettings;
		private Button buttonLicense;
		private FlowLayoutPanel flowLayoutPanelSettings;
		private Button buttonAdvanced;
		
		internal MainForm()
		{
			InitializeComponent();

			// Manual placement is needed because InitializeComponent set CenterScreen, which would
			// ignore Location. With a 1920×1080 screen and a 1000×700 window, the corner lands at
			// (480, 210), that is 960−500+20 and 540−350+20.
			StartPosition = FormStartPosition.Manual;
			Location = new Point(Screen.PrimaryScreen.Bounds.Size.Width / 2 - Size.Width / 2 + 20, Screen.PrimaryScreen.Bounds.Size.Height / 2 - Size.Height / 2 + 20);
			
			// Refreshed here so the validity check below reads the status for this product name.
			OneLicense.UnifiedLicense.Refresh("VPrinter", false);
			
			RefreshTextTranslations();
			RefreshButtonsStates();

			if (OneLicense.UnifiedLicense.Current.GetLicenseIsCurrentlyValid() == false)
			{
				MessageBox.Show(Lang.Translate("virtualprinter", "TrialLicenseExpired") + "\r\n" + Lang.Translate("virtualprinter", "HasBeenDisabled") + "\r\n\r\n" + Lang.Translate("virtualprinter", "PurchaseLicense"), Lang.Translate("virtualprinter", "License"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Null arguments are fine here because ButtonHome_Click never reads them.
			ButtonHome_Click(null, null);
		}
		
		internal void RefreshButtonsStates()
		{
		}

		internal void RefreshTextTranslations()
		{
			Text = Lang.Translate("virtualprinter", "VirtualPrinter") + " - " + Product.BrandName;
			
			labelTitle.Text = Lang.Translate("virtualprinter", "VirtualPrinter");
			buttonHome.Text = "  " + Lang.Translate("virtualprinter", "Home").ToUpperInvariant();
			buttonSettings.Text = "  " + Lang.Translate("V12", "main11").ToUpperInvariant();
			buttonAdvanced.Text = Lang.Translate("V12", "main14");
			buttonLicense.Text = "  " + Lang.Translate("V8", "m222").ToUpperInvariant();
		}

		internal void DisplayLicense()
		{
			CollapseAllSubMenus();
			Display(new LicenseControl());
			HighlightButton(buttonLicense);
		}
		
		private void PictureBoxLogo_Click(object sender, EventArgs e)
		{
			CollapseAllSubMenus();
			Display(new HomeControl());
			HighlightButton(buttonHome);
		}
		
		private void LabelTitle_Click(object sender, EventArgs e)
		{
			CollapseAllSubMenus();
			Display(new HomeControl());
			HighlightButton(buttonHome);
		}

		private void ButtonHome_Click(object sender, EventArgs e)
		{
			CollapseAllSubMenus();
			Display(new HomeControl());
			HighlightButton(buttonHome);
		}

		private void ButtonSettings_Click(object sender, EventArgs e)
		{
			ToggleSubMenu(flowLayoutPanelSettings);
			((Button)sender).BackColor = Color.FromArgb(224, 224, 224);
			ButtonAdvanced_Click(null, null);
		}

		private void ButtonAdvanced_Click(object sender, EventArgs e)
		{
			Display(new AdvancedControl());
			// Submenu items keep their own shading record, since HighlightButton never reaches
			// buttons nested inside the submenu panel.
			HighlightSubMenuItem(buttonAdvanced);
		}
		
		private void ButtonLicense_Click(object sender, EventArgs e)
		{
			CollapseAllSubMenus();
			Display(new LicenseControl());
			HighlightButton(buttonLicense);
		}
		
		/// <summary>
		/// If a page of the same type is already in the content cell, it is kept with its state and
		/// the new instance is disposed unshown. A page of another type is removed and disposed first.
		/// </summary>
		private void Display(AbstractControl control)
		{
			// Cell (1, 2) is the column right of the menu, in the row under the title. It is empty
			// on the first display, so the result is null.
			Control activeTabContent = tableLayoutPanelMain.GetControlFromPosition(1, 2);
			if (activeTabContent != null && activeTabContent.GetType() != control.GetType())
			{
				tableLayoutPanelMain.Controls.Remove(activeTabContent);
				activeTabContent.Dispose();
			}

			if (activeTabContent == null || activeTabContent.GetType() != control.GetType())
			{
				control.Size = Size;
				
				tableLayoutPanelMain.Controls.Add(control, 1, 2);
				control.Focus();
			}
			else
			{
				control.Dispose();
			}
		}

		/// <summary>
		/// Only the direct Button children of the menu panel are reset to white. The Advanced
		/// button sits inside flowLayoutPanelSettings and keeps its grey until HighlightSubMenuItem
		/// changes it.
		/// </summary>
		private void HighlightButton(Button selectedButton)
		{
			flowLayoutPanelMenu.SuspendLayout();

			foreach (Control control in flowLayoutPanelMenu.Controls)
			{
				if (control is Button && control != selectedButton)
				{
					// Colors made with FromArgb have a hex Name rather than "White", so every grey
					// button is reset here.
					if (control.BackColor.Name != "White")
					{
						control.BackColor = Color.FromName("White");
					}
				}
			}
			
			selectedButton.BackColor = Color.FromArgb(224, 224, 224);
			
			flowLayoutPanelMenu.ResumeLayout();
		}
		
		private void HighlightSubMenuItem(Button subMenu)
		{
			if (previouslyHighlightedSubMenuItem != null)
			{
				previouslyHighlightedSubMenuItem.BackColor = Color.White;
			}
			
			subMenu.BackColor = Color.FromArgb(224, 224, 224);
			previouslyHighlightedSubMenuItem = subMenu;
		}

		/// <summary>
		/// With no panel given, this suspends layout itself and stretches every entry back to the
		/// full menu width. ToggleSubMenu passes its own panel, so that it controls the layout pass
		/// and sets the widths itself.
		/// </summary>
		private void CollapseAllSubMenus(FlowLayoutPanel exceptThisOne = null)
		{
			if (exceptThisOne == null)
			{
				flowLayoutPanelMenu.SuspendLayout();
			}
			
			foreach (Control control in flowLayoutPanelMenu.Controls)
			{
				// The panel being toggled is skipped, so ToggleSubMenu can flip its visibility
				// instead of finding it already hidden.
				if (control is FlowLayoutPanel && control.Visible && control != exceptThisOne)
				{
					control.Visible = false;
				}
				else
				{
					if (control is Button)
					{
						if (control.BackColor.Name != "White")
						{
							control.BackColor = Color.FromName("White");
						}
					}
				}
				
				if (exceptThisOne == null)
				{
					control.Width = flowLayoutPanelMenu.Width;
				}
			}
			
			if (exceptThisOne == null)
			{
				flowLayoutPanelMenu.ResumeLayout();
			}
		}
		
		private void ToggleSubMenu(FlowLayoutPanel flowLayoutPanel)
		{
			flowLayoutPanelMenu.SuspendLayout();
			CollapseAllSubMenus(flowLayoutPanel);
			flowLayoutPanel.Visible = !flowLayoutPanel.Visible;
			
			// Compute the total height of all displayed buttons
			int buttonsDisplayedHeight = 0;
			foreach (Control control in flowLayoutPanelMenu.Controls)
			{
				if (control.Visible == true)
				{
					buttonsDisplayedHeight = buttonsDisplayedHeight + control.Height;
				}
			}
			
			// Compute the width to apply to all menu buttons from the presence or absence of a vertical scrollbar
			var buttonWidth = 0;
			// Only visible entries count. With the designer sizes, the open submenu gives
			// 45+45+31+45 = 166, well below the menu's 555, so no scrollbar width is taken off.
			if (buttonsDisplayedHeight > flowLayoutPanelMenu.Height)
			{
				buttonWidth = SystemInformation.VerticalScrollBarWidth;
			}
			
			// Apply the computed width to all menu buttons
			foreach (var control in flowLayoutPanelMenu.Controls)
			{
				((Control)control).Width = flowLayoutPanelMenu.Width - buttonWidth;
			}
			
			flowLayoutPanelMenu.ResumeLayout();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// The check needs no modifier, so Shift+Escape or Ctrl+Escape still go to the base
			// handling.
			if (ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				Close();
				return true;
			}

			return base.ProcessDialogKey(keyData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			labelLineLeft = new Label();
			tableLayoutPanelMain = new TableLayoutPanel();
			flowLayoutPanelMenu = new FlowLayoutPanel();
			buttonHome = new Button();
			buttonSettings = new Button();
			flowLayoutPanelSettings = new FlowLayoutPanel();
			buttonAdvanced = new Button();
			buttonLicense = new Button();
			pictureBoxLogo = new PictureBox();
			labelTitle = new Label();
			labelLineRight = new Label();
			tableLayoutPanelMain.SuspendLayout();
			flowLayoutPanelMenu.SuspendLayout();
			flowLayoutPanelSettings.SuspendLayout();
			((ISupportInitialize)pictureBoxLogo).BeginInit();
			SuspendLayout();
			// 
			// labelLineLeft
			// 
			labelLineLeft.BackColor = Color.FromArgb(252, 146, 4);
			labelLineLeft.Dock = DockStyle.Fill;
			labelLineLeft.Location = new Point(0, 0);
			labelLineLeft.Margin = new Padding(0);
			labelLineLeft.Name = "labelLineLeft";
			labelLineLeft.Size = new Size(200, 4);
			labelLineLeft.TabIndex = 0;
			// 
			// tableLayoutPanelMain
			// 
			tableLayoutPanelMain.ColumnCount = 2;
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelMain.Controls.Add(flowLayoutPanelMenu, 0, 2);
			tableLayoutPanelMain.Controls.Add(labelLineLeft, 0, 0);
			tableLayoutPanelMain.Controls.Add(pictureBoxLogo, 0, 1);
			tableLayoutPanelMain.Controls.Add(labelTitle, 1, 1);
			tableLayoutPanelMain.Controls.Add(labelLineRight, 1, 0);
			tableLayoutPanelMain.Dock = DockStyle.Fill;
			tableLayoutPanelMain.Location = new Point(0, 0);
			tableLayoutPanelMain.Margin = new Padding(0);
			tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			tableLayoutPanelMain.RowCount = 3;
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 4F));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanelMain.Size = new Size(1006, 639);
			tableLayoutPanelMain.TabIndex = 1;
			// 
			// flowLayoutPanelMenu
			// 
			flowLayoutPanelMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			flowLayoutPanelMenu.Controls.Add(buttonHome);
			flowLayoutPanelMenu.Controls.Add(buttonSettings);
			flowLayoutPanelMenu.Controls.Add(flowLayoutPanelSettings);
			flowLayoutPanelMenu.Controls.Add(buttonLicense);
			flowLayoutPanelMenu.Cursor = Cursors.Default;
			flowLayoutPanelMenu.FlowDirection = FlowDirection.TopDown;
			flowLayoutPanelMenu.Location = new Point(0, 84);
			flowLayoutPanelMenu.Margin = new Padding(0);
			flowLayoutPanelMenu.Name = "flowLayoutPanelMenu";
			flowLayoutPanelMenu.Size = new Size(200, 555);
			flowLayoutPanelMenu.TabIndex = 10;
			flowLayoutPanelMenu.WrapContents = false;
			// 
			// buttonHome
			// 
			buttonHome.Cursor = Cursors.Hand;
			buttonHome.FlatAppearance.BorderSize = 0;
			buttonHome.FlatAppearance.MouseDownBackColor = Color.Silver;
			buttonHome.FlatAppearance.MouseOverBackColor = Color.FromArgb(224, 224, 224);
			buttonHome.FlatStyle = FlatStyle.Flat;
			buttonHome.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			buttonHome.Image = Properties.Resources.home_home;
			buttonHome.ImageAlign = ContentAlignment.MiddleLeft;
			buttonHome.Location = new Point(0, 0);
			buttonHome.Margin = new Padding(0);
			buttonHome.Name = "buttonHome";
			buttonHome.Size = new Size(200, 45);
			buttonHome.TabIndex = 3;
			buttonHome.Text = "  HOME";
			buttonHome.TextAlign = ContentAlignment.MiddleLeft;
			buttonHome.TextImageRelation = TextImageRelation.ImageBeforeText;
			buttonHome.UseVisualStyleBackColor = true;
			buttonHome.Click += ButtonHome_Click;
			// 
			// buttonSettings
			// 
			buttonSettings.Cursor = Cursors.Hand;
			buttonSettings.FlatAppearance.BorderSize = 0;
			buttonSettings.FlatAppearance.MouseDownBackColor = Color.Silver;
			buttonSettings.FlatAppearance.MouseOverBackColor = Color.FromArgb(224, 224, 224);
			buttonSettings.FlatStyle = FlatStyle.Flat;
			buttonSettings.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			buttonSettings.Image = Properties.Resources.home_advanced;
			buttonSettings.ImageAlign = ContentAlignment.MiddleLeft;
			buttonSettings.Location = new Point(0, 45);
			buttonSettings.Margin = new Padding(0);
			buttonSettings.Name = "buttonSettings";
			buttonSettings.Size = new Size(200, 45);
			buttonSettings.TabIndex = 21;
			buttonSettings.Text = "  SETTINGS";
			buttonSettings.TextAlign = ContentAlignment.MiddleLeft;
			buttonSettings.TextImageRelation = TextImageRelation.ImageBeforeText;
			buttonSettings.UseVisualStyleBackColor = true;
			buttonSettings.Click += ButtonSettings_Click;
			// 
			// flowLayoutPanelSettings
			// 
			flowLayoutPanelSettings.Controls.Add(buttonAdvanced);
			flowLayoutPanelSettings.Dock = DockStyle.Fill;
			flowLayoutPanelSettings.FlowDirection = FlowDirection.TopDown;
			flowLayoutPanelSettings.Location = new Point(32, 90);
			flowLayoutPanelSettings.Margin = new Padding(32, 0, 0, 0);
			flowLayoutPanelSettings.Name = "flowLayoutPanelSettings";
			flowLayoutPanelSettings.Size = new Size(168, 31);
			flowLayoutPanelSettings.TabIndex = 24;
			flowLayoutPanelSettings.Visible = false;
			// 
			// buttonAdvanced
			// 
			buttonAdvanced.Cursor = Cursors.Hand;
			buttonAdvanced.FlatAppearance.BorderSize = 0;
			buttonAdvanced.FlatAppearance.MouseDownBackColor = Color.Silver;
			buttonAdvanced.FlatAppearance.MouseOverBackColor = Color.FromArgb(224, 224, 224);
			buttonAdvanced.FlatStyle = FlatStyle.Flat;
			buttonAdvanced.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			buttonAdvanced.Location = new Point(0, 0);
			buttonAdvanced.Margin = new Padding(0);
			buttonAdvanced.Name = "buttonAdvanced";
			buttonAdvanced.Size = new Size(168, 30);
			buttonAdvanced.TabIndex = 12;
			buttonAdvanced.Text = "Advanced";
			buttonAdvanced.TextAlign = ContentAlignment.MiddleLeft;
			buttonAdvanced.UseVisualStyleBackColor = true;
			buttonAdvanced.Click += ButtonAdvanced_Click;
			// 
			// buttonLicense
			// 
			buttonLicense.Cursor = Cursors.Hand;
			buttonLicense.FlatAppearance.BorderSize = 0;
			buttonLicense.FlatAppearance.MouseDownBackColor = Color.Silver;
			buttonLicense.FlatAppearance.MouseOverBackColor = Color.FromArgb(224, 224, 224);
			buttonLicense.FlatStyle = FlatStyle.Flat;
			buttonLicense.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			buttonLicense.Image = Properties.Resources.home_license;
			buttonLicense.ImageAlign = ContentAlignment.MiddleLeft;
			buttonLicense.Location = new Point(0, 121);
			buttonLicense.Margin = new Padding(0);
			buttonLicense.Name = "buttonLicense";
			buttonLicense.Size = new Size(200, 45);
			buttonLicense.TabIndex = 22;
			buttonLicense.Text = "  LICENSE";
			buttonLicense.TextAlign = ContentAlignment.MiddleLeft;
			buttonLicense.TextImageRelation = TextImageRelation.ImageBeforeText;
			buttonLicense.UseVisualStyleBackColor = true;
			buttonLicense.Click += ButtonLicense_Click;
			// 
			// pictureBoxLogo
			// 
			pictureBoxLogo.Cursor = Cursors.Hand;
			pictureBoxLogo.Dock = DockStyle.Fill;
			pictureBoxLogo.ErrorImage = Properties.Resources.status_ko;
			pictureBoxLogo.Image = (Image)resources.GetObject("pictureBoxLogo.Image");
			pictureBoxLogo.ImageLocation = "";
			pictureBoxLogo.Location = new Point(0, 4);
			pictureBoxLogo.Margin = new Padding(0);
			pictureBoxLogo.Name = "pictureBoxLogo";
			pictureBoxLogo.Size = new Size(200, 80);
			pictureBoxLogo.SizeMode = PictureBoxSizeMode.CenterImage;
			pictureBoxLogo.TabIndex = 7;
			pictureBoxLogo.TabStop = false;
			pictureBoxLogo.Click += PictureBoxLogo_Click;
			// 
			// labelTitle
			// 
			labelTitle.AutoSize = true;
			labelTitle.Cursor = Cursors.Hand;
			labelTitle.Dock = DockStyle.Fill;
			labelTitle.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelTitle.ForeColor = Color.DimGray;
			labelTitle.Location = new Point(200, 4);
			labelTitle.Margin = new Padding(0);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new Size(806, 80);
			labelTitle.TabIndex = 8;
			labelTitle.Text = "Virtual Printer Administration";
			labelTitle.TextAlign = ContentAlignment.MiddleLeft;
			labelTitle.Click += LabelTitle_Click;
			// 
			// labelLineRight
			// 
			labelLineRight.BackColor = Color.FromArgb(252, 146, 4);
			labelLineRight.Dock = DockStyle.Fill;
			labelLineRight.Location = new Point(200, 0);
			labelLineRight.Margin = new Padding(0);
			labelLineRight.Name = "labelLineRight";
			labelLineRight.Size = new Size(806, 4);
			labelLineRight.TabIndex = 9;
			// 
			// MainForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(1006, 639);
			Controls.Add(tableLayoutPanelMain);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			Name = "MainForm";
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Virtual Printer Administration - MelvoVo";
			Load += MainForm_Load;
			tableLayoutPanelMain.ResumeLayout(false);
			tableLayoutPanelMain.PerformLayout();
			flowLayoutPanelMenu.ResumeLayout(false);
			flowLayoutPanelSettings.ResumeLayout(false);
			((ISupportInitialize)pictureBoxLogo).EndInit();
			ResumeLayout(false);
		}
	}
}
