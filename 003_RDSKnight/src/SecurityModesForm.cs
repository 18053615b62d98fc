/*
 * Lets an administrator pick a user or group from a list and set its session security mode, a
 * three-step slider (Windows, Secured, Kiosk) that the "Configured" radio button enables or
 * disables. Picking an entry loads that entry's UserSettings into CurrentUserSettings and fills in
 * the controls. While this happens, isCurrentlyChangingUI stops the control events from writing
 * anything. After loading, every change to a radio button, the slider or the customize dialog goes
 * through Save. Save writes the Enabled and Name values, persists the settings and updates the
 * highlight of the selected entry in the list.
 */
using System;
using System.Windows.Forms;

using RDS_Knight_Common;

namespace RDS_Knight
{
	public class SecurityModesForm : Form
	{
		/// <summary>
		/// Built in the constructor and placed in the left cell of tableLayoutPanel1; its
		/// AfterSelect event decides which settings object the form edits.
		/// </summary>
		UsersAndGroupsListControl usersAndGroupsList = null;

		/// <summary>
		/// Null until an entry is first selected, then replaced with a freshly loaded object on
		/// each selection.
		/// </summary>
		UserSettings CurrentUserSettings = null;

		/// <summary>
		/// True only inside usersAndGroupsList_AfterSelect, so that the control events it triggers
		/// neither merge presets nor save.
		/// </summary>
		bool isCurrentlyChangingUI = false;

		public SecurityModesForm()
		{
			InitializeComponent();

			// The translated name has its underscores replaced by spaces before it is used as the
			// window title.
			Text = "RDS-Knight - " + Lang.Translate("SecurityModes", "Name").Replace("_", " ");
			labelTitle.Text = Lang.Translate("SecurityModes", "SecurityLevel");
			radioButtonNotConfigured.Text = Lang.Translate("SecurityModes", "NotConfigured");
			buttonCustomizeSecurityLevel.Text = Lang.Translate("SecurityModes", "CustomizeSecurityLevel");
			radioButtonConfigured.Text = Lang.Translate("SecurityModes", "Configured");
			labelKioskTitle.Text = Lang.Translate("SecurityModes", "KioskTitle");
			labelKioskDescription.Text = Lang.Translate("SecurityModes", "KioskDescription");
			labelSecuredTitle.Text = Lang.Translate("SecurityModes", "SecuredTitle");
			labelSecuredDescription.Text = Lang.Translate("SecurityModes", "SecuredDescription");
			labelWindowsTitle.Text = Lang.Translate("SecurityModes", "WindowsTitle");
			labelWindowsDescription.Text = Lang.Translate("SecurityModes", "WindowsDescription");
			labelAdminsAlwaysUseWindowsMode.Text = Lang.Translate("SecurityModes", "WhitelistedUsersAlwaysUseWindowsMode");

			usersAndGroupsList = new UsersAndGroupsListControl("SecurityMode", true);
			tableLayoutPanel1.Controls.Add(usersAndGroupsList, 0, 0);
			usersAndGroupsList.AfterSelect += new TreeViewEventHandler(usersAndGroupsList_AfterSelect);
		}

		void radioButtonNotConfigured_CheckedChanged(object sender, EventArgs e)
		{
			RadioChanged();
		}

		void radioButtonConfigured_CheckedChanged(object sender, EventArgs e)
		{
			RadioChanged();
		}

		/// <summary>
		/// Choosing "Not configured" puts the slider back to 1 (Windows). This also runs while a
		/// selection loads, so the panels are enabled or disabled to match the loaded value even
		/// though Save is held back.
		/// </summary>
		void RadioChanged()
		{
			if (radioButtonNotConfigured.Checked) {
				trackBarSecurityMode.Value = 1;
			}
			trackBarSecurityMode.Enabled = radioButtonConfigured.Checked;
			tableLayoutPanel3.Enabled = radioButtonConfigured.Checked;
			tableLayoutPanel4.Enabled = radioButtonConfigured.Checked;
			tableLayoutPanel5.Enabled = radioButtonConfigured.Checked;
			buttonCustomizeSecurityLevel.Enabled = radioButtonConfigured.Checked;
			Save();
		}

		/// <summary>
		/// Slider positions map as 1 = Windows, 2 = Secured, 3 = Kiosk. Only real user moves copy
		/// the preset's SecurityMode values in, so loading an entry leaves its stored values as
		/// they are.
		/// </summary>
		void trackBarSecurityMode_ValueChanged(object sender, EventArgs e)
		{
			if (isCurrentlyChangingUI == false) {
				SecurityModeBase mode;
				switch (trackBarSecurityMode.Value) {
					case 1:
						mode = SecurityModeBase.Windows;
						break;
					case 2:
						mode = SecurityModeBase.Secured;
						break;
					case 3:
						mode = SecurityModeBase.Kiosk;
						break;
					default:
						mode = SecurityModeBase.Windows;
						break;
				}
				CurrentUserSettings.Values["SecurityMode"]["Name"] = SecurityMode.BaseToName(mode);
				CurrentUserSettings.Values["SecurityMode"].Merge(SecurityMode.Load(mode).Values["SecurityMode"]);
			}
			Save();
		}

		void buttonCustomize_Click(object sender, EventArgs e)
		{
			// The dialog is given CurrentUserSettings, and Save runs after it closes.
			using (CustomSecurityLevelForm form = new CustomSecurityLevelForm(CurrentUserSettings)) {
				form.ShowDialog();
			}
			Save();
		}

		void usersAndGroupsList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// With nothing selected, the settings panel is disabled and no settings are loaded.
			if (usersAndGroupsList.SelectedItem == null) {
				tableLayoutPanel2.Enabled = false;
				return;
			}
			tableLayoutPanel2.Enabled = true;

			// Set before the radio buttons and slider change, and cleared only after both are
			// done, so their handlers don't save half-loaded state.
			isCurrentlyChangingUI = true;

			CurrentUserSettings = UserSettings.LoadFor(usersAndGroupsList.SelectedItem);
			if ((CurrentUserSettings.Values["SecurityMode"]["Enabled"] == "yes")) {
				radioButtonConfigured.Checked = true;
			} else {
				radioButtonNotConfigured.Checked = true;
			}
			// A missing or unknown name falls back to position 1, the Windows mode.
			switch (CurrentUserSettings.Values["SecurityMode"]["Name"]) {
				case "windows":
					trackBarSecurityMode.Value = 1;
					break;
				case "secured":
					trackBarSecurityMode.Value = 2;
					break;
				case "kiosk":
					trackBarSecurityMode.Value = 3;
					break;
				default:
					trackBarSecurityMode.Value = 1;
					break;
			}

			isCurrentlyChangingUI = false;
		}

		void Save()
		{
			// Example: with "Not configured" checked and the slider at 3, Enabled becomes "no",
			// Name becomes "windows" and the Windows preset is merged in, so the slider position
			// is ignored.
			if ((usersAndGroupsList.SelectedItem != null) & (isCurrentlyChangingUI == false)) {
				SecurityModeBase mode;
				switch (trackBarSecurityMode.Value) {
					case 1:
						mode = SecurityModeBase.Windows;
						break;
					case 2:
						mode = SecurityModeBase.Secured;
						break;
					case 3:
						mode = SecurityModeBase.Kiosk;
						break;
					default:
						mode = SecurityModeBase.Windows;
						break;
				}
				bool configureEnabled = radioButtonConfigured.Checked;
				CurrentUserSettings.Values["SecurityMode"]["Enabled"] = (configureEnabled ? "yes" : "no");
				CurrentUserSettings.Values["SecurityMode"]["Name"] = (configureEnabled ? SecurityMode.BaseToName(mode) : "windows");
				if (!configureEnabled) {
					CurrentUserSettings.Values["SecurityMode"].Merge(SecurityMode.Load(SecurityModeBase.Windows).Values["SecurityMode"]);
				}
				CurrentUserSettings.Save();
				// The list highlights an entry only when its mode is set to "Configured" (Enabled
				// is "yes").
				usersAndGroupsList.SetSelectedItemHightlight(CurrentUserSettings.Values["SecurityMode"]["Enabled"] == "yes");
			}
		}

		/// <summary>
		/// Clicking a title or description label moves the slider, which raises ValueChanged
		/// exactly as dragging it would.
		/// </summary>
		void labelKioskTitle_Click(object sender, EventArgs e)
		{
			trackBarSecurityMode.Value = 3;
		}

		void labelKioskDescription_Click(object sender, EventArgs e)
		{
			trackBarSecurityMode.Value = 3;
		}

		void labelSecuredTitle_Click(object sender, EventArgs e)
		{
			trackBarSecurityMode.Value = 2;
		}

		void labelSecuredDescription_Click(object sender, EventArgs e)
		{
			trackBarSecurityMode.Value = 2;
		}

		void labelWindowsTitle_Click(object sender, EventArgs e)
		{
			trackBarSecurityMode.Value = 1;
		}

		void labelWindowsDescription_Click(object sender, EventArgs e)
		{
			trackBarSecurityMode.Value = 1;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Only Escape pressed with no modifier keys closes the form; any other key goes
			// through normal dialog handling.
			if (((int)Control.ModifierKeys == 0) && (keyData == Keys.Escape)) {
				this.Close();
				return true;
			} else {
				return base.ProcessDialogKey(keyData);
			}
		}

		#region Designer Code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The label and button texts set here are overwritten by the translated texts in the
		/// constructor.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityModesForm));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonCustomizeSecurityLevel = new System.Windows.Forms.Button();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.labelWindowsTitle = new System.Windows.Forms.Label();
			this.labelWindowsDescription = new System.Windows.Forms.Label();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.labelSecuredTitle = new System.Windows.Forms.Label();
			this.labelSecuredDescription = new System.Windows.Forms.Label();
			this.trackBarSecurityMode = new System.Windows.Forms.TrackBar();
			this.labelTitle = new System.Windows.Forms.Label();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.labelKioskTitle = new System.Windows.Forms.Label();
			this.labelKioskDescription = new System.Windows.Forms.Label();
			this.labelAdminsAlwaysUseWindowsMode = new System.Windows.Forms.Label();
			this.radioButtonNotConfigured = new System.Windows.Forms.RadioButton();
			this.radioButtonConfigured = new System.Windows.Forms.RadioButton();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			(this.trackBarSecurityMode as System.ComponentModel.ISupportInitialize).BeginInit();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();

			// TableLayoutPanel1
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0f));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20.0f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(764, 471);
			this.tableLayoutPanel1.TabIndex = 0;

			// TableLayoutPanel2
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.0f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70.0f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.0f));
			this.tableLayoutPanel2.Controls.Add(this.buttonCustomizeSecurityLevel, 1, 6);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.trackBarSecurityMode, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.labelTitle, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.labelAdminsAlwaysUseWindowsMode, 0, 7);
			this.tableLayoutPanel2.Controls.Add(this.radioButtonNotConfigured, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.radioButtonConfigured, 0, 2);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(385, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 8;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30.0f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30.0f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30.0f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33332f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30.0f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30.0f));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(376, 465);
			this.tableLayoutPanel2.TabIndex = 1;

			// ButtonCustomizeSecurityLevel
			this.buttonCustomizeSecurityLevel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonCustomizeSecurityLevel.Location = new System.Drawing.Point(59, 407);
			this.buttonCustomizeSecurityLevel.Name = "buttonCustomizeSecurityLevel";
			this.buttonCustomizeSecurityLevel.Size = new System.Drawing.Size(257, 24);
			this.buttonCustomizeSecurityLevel.TabIndex = 13;
			this.buttonCustomizeSecurityLevel.Text = "Customize Security Level...";
			this.buttonCustomizeSecurityLevel.UseVisualStyleBackColor = true;
			this.buttonCustomizeSecurityLevel.Click += new System.EventHandler(this.buttonCustomize_Click);

			// TableLayoutPanel5
			this.tableLayoutPanel5.ColumnCount = 1;
			this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel5, 2);
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
			this.tableLayoutPanel5.Controls.Add(this.labelWindowsTitle, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.labelWindowsDescription, 0, 1);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(59, 302);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 2;
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 55.0f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 45.0f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 20.0f));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(314, 99);
			this.tableLayoutPanel5.TabIndex = 9;

			// LabelWindowsTitle
			this.labelWindowsTitle.AutoSize = true;
			this.labelWindowsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelWindowsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.labelWindowsTitle.ForeColor = System.Drawing.Color.FromArgb(6, 75, 115);
			this.labelWindowsTitle.Location = new System.Drawing.Point(3, 0);
			this.labelWindowsTitle.Name = "labelWindowsTitle";
			this.labelWindowsTitle.Size = new System.Drawing.Size(308, 54);
			this.labelWindowsTitle.TabIndex = 13;
			this.labelWindowsTitle.Text = "Windows Mode";
			this.labelWindowsTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.labelWindowsTitle.Click += new System.EventHandler(this.labelWindowsTitle_Click);

			// LabelWindowsDescription
			this.labelWindowsDescription.AutoSize = true;
			this.labelWindowsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelWindowsDescription.Location = new System.Drawing.Point(3, 54);
			this.labelWindowsDescription.Name = "labelWindowsDescription";
			this.labelWindowsDescription.Size = new System.Drawing.Size(308, 45);
			this.labelWindowsDescription.TabIndex = 14;
			this.labelWindowsDescription.Text = "This is the default Windows user session security model.";
			this.labelWindowsDescription.Click += new System.EventHandler(this.labelWindowsDescription_Click);

			// TableLayoutPanel4
			this.tableLayoutPanel4.ColumnCount = 1;
			this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel4, 2);
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
			this.tableLayoutPanel4.Controls.Add(this.labelSecuredTitle, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.labelSecuredDescription, 0, 1);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(59, 197);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 55.0f));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 45.0f));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20.0f));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(314, 99);
			this.tableLayoutPanel4.TabIndex = 8;

			// LabelSecuredTitle
			this.labelSecuredTitle.AutoSize = true;
			this.labelSecuredTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSecuredTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.labelSecuredTitle.ForeColor = System.Drawing.Color.FromArgb(6, 75, 115);
			this.labelSecuredTitle.Location = new System.Drawing.Point(3, 0);
			this.labelSecuredTitle.Name = "labelSecuredTitle";
			this.labelSecuredTitle.Size = new System.Drawing.Size(308, 54);
			this.labelSecuredTitle.TabIndex = 11;
			this.labelSecuredTitle.Text = "Secured Desktop Mode";
			this.labelSecuredTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.labelSecuredTitle.Click += new System.EventHandler(this.labelSecuredTitle_Click);

			// LabelSecuredDescription
			this.labelSecuredDescription.AutoSize = true;
			this.labelSecuredDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSecuredDescription.Location = new System.Drawing.Point(3, 54);
			this.labelSecuredDescription.Name = "labelSecuredDescription";
			this.labelSecuredDescription.Size = new System.Drawing.Size(308, 45);
			this.labelSecuredDescription.TabIndex = 12;
			this.labelSecuredDescription.Text = "The connected user will not be allowed to browse server resources behind his own R" +
				"emote Desktop boundaries.";
			this.labelSecuredDescription.Click += new System.EventHandler(this.labelSecuredDescription_Click);

			// TrackBarSecurityMode
			this.trackBarSecurityMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trackBarSecurityMode.LargeChange = 1;
			this.trackBarSecurityMode.Location = new System.Drawing.Point(3, 125);
			this.trackBarSecurityMode.Margin = new System.Windows.Forms.Padding(3, 35, 3, 42);
			this.trackBarSecurityMode.Maximum = 3;
			this.trackBarSecurityMode.Minimum = 1;
			this.trackBarSecurityMode.Name = "trackBarSecurityMode";
			this.trackBarSecurityMode.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tableLayoutPanel2.SetRowSpan(this.trackBarSecurityMode, 3);
			this.trackBarSecurityMode.Size = new System.Drawing.Size(50, 237);
			this.trackBarSecurityMode.TabIndex = 8;
			this.trackBarSecurityMode.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBarSecurityMode.Value = 1;
			this.trackBarSecurityMode.ValueChanged += new System.EventHandler(this.trackBarSecurityMode_ValueChanged);

			// LabelTitle
			this.labelTitle.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.labelTitle, 3);
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(6, 75, 115);
			this.labelTitle.Location = new System.Drawing.Point(3, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(370, 30);
			this.labelTitle.TabIndex = 6;
			this.labelTitle.Text = "Security Level";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// TableLayoutPanel3
			this.tableLayoutPanel3.ColumnCount = 1;
			this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel3, 2);
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
			this.tableLayoutPanel3.Controls.Add(this.labelKioskTitle, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.labelKioskDescription, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(59, 93);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 55.0f));
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 45.0f));
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20.0f));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(314, 98);
			this.tableLayoutPanel3.TabIndex = 7;

			// LabelKioskTitle
			this.labelKioskTitle.AutoSize = true;
			this.labelKioskTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelKioskTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.labelKioskTitle.ForeColor = System.Drawing.Color.FromArgb(6, 75, 115);
			this.labelKioskTitle.Location = new System.Drawing.Point(3, 0);
			this.labelKioskTitle.Name = "labelKioskTitle";
			this.labelKioskTitle.Size = new System.Drawing.Size(308, 53);
			this.labelKioskTitle.TabIndex = 9;
			this.labelKioskTitle.Text = "Kiosk Mode";
			this.labelKioskTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.labelKioskTitle.Click += new System.EventHandler(this.labelKioskTitle_Click);

			// LabelKioskDescription
			this.labelKioskDescription.AutoSize = true;
			this.labelKioskDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelKioskDescription.Location = new System.Drawing.Point(3, 53);
			this.labelKioskDescription.Name = "labelKioskDescription";
			this.labelKioskDescription.Size = new System.Drawing.Size(308, 45);
			this.labelKioskDescription.TabIndex = 10;
			this.labelKioskDescription.Text = "Prevent a connected user from running prohibited actions.";
			this.labelKioskDescription.Click += new System.EventHandler(this.labelKioskDescription_Click);

			// LabelAdminsAlwaysUseWindowsMode
			this.labelAdminsAlwaysUseWindowsMode.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.labelAdminsAlwaysUseWindowsMode, 3);
			this.labelAdminsAlwaysUseWindowsMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAdminsAlwaysUseWindowsMode.Location = new System.Drawing.Point(3, 434);
			this.labelAdminsAlwaysUseWindowsMode.Name = "labelAdminsAlwaysUseWindowsMode";
			this.labelAdminsAlwaysUseWindowsMode.Size = new System.Drawing.Size(370, 31);
			this.labelAdminsAlwaysUseWindowsMode.TabIndex = 10;
			this.labelAdminsAlwaysUseWindowsMode.Text = "Administrators will always use \"Windows Mode\".";
			this.labelAdminsAlwaysUseWindowsMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			// RadioButtonNotConfigured
			this.radioButtonNotConfigured.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.radioButtonNotConfigured, 3);
			this.radioButtonNotConfigured.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioButtonNotConfigured.Location = new System.Drawing.Point(3, 33);
			this.radioButtonNotConfigured.Name = "radioButtonNotConfigured";
			this.radioButtonNotConfigured.Size = new System.Drawing.Size(370, 24);
			this.radioButtonNotConfigured.TabIndex = 5;
			this.radioButtonNotConfigured.TabStop = true;
			this.radioButtonNotConfigured.Text = "Not configured for this user/group";
			this.radioButtonNotConfigured.UseVisualStyleBackColor = true;
			this.radioButtonNotConfigured.CheckedChanged += new System.EventHandler(this.radioButtonNotConfigured_CheckedChanged);

			// RadioButtonConfigured
			this.radioButtonConfigured.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.radioButtonConfigured, 3);
			this.radioButtonConfigured.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioButtonConfigured.Location = new System.Drawing.Point(3, 63);
			this.radioButtonConfigured.Name = "radioButtonConfigured";
			this.radioButtonConfigured.Size = new System.Drawing.Size(370, 24);
			this.radioButtonConfigured.TabIndex = 7;
			this.radioButtonConfigured.TabStop = true;
			this.radioButtonConfigured.Text = "Configured for this user/group:";
			this.radioButtonConfigured.UseVisualStyleBackColor = true;
			this.radioButtonConfigured.CheckedChanged += new System.EventHandler(this.radioButtonConfigured_CheckedChanged);

			// This
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(764, 471);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = (resources.GetObject("$this.Icon") as System.Drawing.Icon);
			this.MaximizeBox = false;
			this.Name = "SecurityModesForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RDS-Knight - One click to Secure Desktops";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			(this.trackBarSecurityMode as System.ComponentModel.ISupportInitialize).EndInit();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.ResumeLayout(false);
		}

		System.ComponentModel.IContainer components;
		TableLayoutPanel tableLayoutPanel1;
		TrackBar trackBarSecurityMode;
		TableLayoutPanel tableLayoutPanel2;
		Label labelTitle;
		TableLayoutPanel tableLayoutPanel3;
		Label labelKioskTitle;
		TableLayoutPanel tableLayoutPanel5;
		Label labelWindowsTitle;
		Label labelWindowsDescription;
		TableLayoutPanel tableLayoutPanel4;
		Label labelSecuredTitle;
		Label labelSecuredDescription;
		Label labelKioskDescription;
		Label labelAdminsAlwaysUseWindowsMode;
		RadioButton radioButtonNotConfigured;
		RadioButton radioButtonConfigured;
		Button buttonCustomizeSecurityLevel;
		#endregion
	}
}
