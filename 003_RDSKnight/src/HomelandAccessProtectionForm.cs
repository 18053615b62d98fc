/*
 * Edits the country-based connection restriction settings and removes entries from the blocked
 * address list. The constructor loads GlobalSettings once. It fills AllowedCountriesCodes from the
 * semicolon-separated setting, the country picker from Country.GetAll, and the blocked list from
 * HomelandBlockedAddress.LoadAll. The Add and Remove actions change only the in-memory code list,
 * then call RefreshAllowedCountries to rebuild the list view. Nothing reaches the settings until
 * Apply reloads them, writes three values and saves; Unblock, by contrast, takes effect at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RDS_Knight_Common;
using RDS_Knight_Common.GeoIP;

namespace RDS_Knight {
    public class HomelandAccessProtectionForm : System.Windows.Forms.Form {
        /// <summary>
        /// Built in the constructor rather than in InitializeComponent, then placed in cell (0,0)
        /// of tableLayoutPanel3, beside the Add button in column 1.
        /// </summary>
        private ImageComboBox imageComboBoxCountry;
        /// <summary>
        /// Working copy of the allowed country codes; it is sorted after loading and after each
        /// add, and the settings see it only when Apply runs.
        /// </summary>
        private List<string> AllowedCountriesCodes;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.RadioButton radioButtonAnyCountry;
        private System.Windows.Forms.RadioButton radioButtonCountryRestriction;
        private System.Windows.Forms.ListView listViewAllowedCountries;
        private System.Windows.Forms.ColumnHeader columnHeaderCountry;
        private System.Windows.Forms.ColumnHeader columnHeaderRemove;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button buttonAddCountry;
        /// <summary>
        /// Keys are the lowercase country code plus ".ico"; both list views and the picker look
        /// flags up this way.
        /// </summary>
        private System.Windows.Forms.ImageList imageListFlags;
        private System.Windows.Forms.GroupBox groupBoxBlockedAddresses;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.ListView listViewBlockedAddresses;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.Button buttonUnblockAddress;
        private System.Windows.Forms.Label labelWatchedProcesses;
        private System.Windows.Forms.TextBox textBoxWatchedProcesses;

        public HomelandAccessProtectionForm() {
            this.InitializeComponent();
            // Underscores in the translated name are shown as spaces.
            this.Text = "RDS-Knight - " + Lang.Translate("Homeland", "Name").Replace("_", " ");
            this.labelTitle.Text = Lang.Translate("Homeland", "Name").Replace("_", " ");
            this.radioButtonAnyCountry.Text = Lang.Translate("Homeland", "AllowConnectionsFromAnywhere");
            this.radioButtonCountryRestriction.Text = Lang.Translate("Homeland", "AllowConnectionsOnlyFromThisListOfCountries");
            this.buttonAddCountry.Text = Lang.Translate("Homeland", "Add");
            this.labelWatchedProcesses.Text = Lang.Translate("Homeland", "WatchedProcesses");
            this.buttonApply.Text = Lang.Translate("Main", "ApplyNow");
            this.groupBoxBlockedAddresses.Text = Lang.Translate("Homeland", "BlockedIPAddresses");
            this.buttonUnblockAddress.Text = Lang.Translate("Homeland", "Unblock");
            this.columnHeaderCountry.Text = Lang.Translate("Homeland", "Country");
            this.columnHeaderRemove.Text = Lang.Translate("Homeland", "Remove");
            this.columnHeaderAddress.Text = Lang.Translate("Homeland", "IPAddress");
            this.columnHeaderDate.Text = Lang.Translate("Homeland", "Date");
            // Column 1 (Remove) becomes a fixed-width icon button whose click removes that row's
            // country.
            ListViewExtender LVE = new ListViewExtender(this.listViewAllowedCountries);
            ListViewButtonColumn BTN = new ListViewButtonColumn(1, RDS_Knight.Properties.Resources.delete16);
            BTN.Click += new EventHandler<ListViewColumnMouseEventArgs>(this.listViewAllowedCountriesButtonColumn_Click);
            BTN.FixedWidth = true;
            LVE.AddColumn(BTN);

            this.imageComboBoxCountry = new ImageComboBox();
            this.imageComboBoxCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.imageComboBoxCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.imageComboBoxCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageComboBoxCountry.FormattingEnabled = true;
            this.imageComboBoxCountry.Margin = new System.Windows.Forms.Padding(20, 9, 10, 3);
            this.imageComboBoxCountry.Size = new System.Drawing.Size(246, 21);
            this.imageComboBoxCountry.TabIndex = 4;
            this.tableLayoutPanel3.Controls.Add(this.imageComboBoxCountry, 0, 0);

            GlobalSettings RDS_Knight_Settings = GlobalSettings.Load();

            // Only the exact value "yes" turns the restriction on; any other value, empty
            // included, selects the anywhere option. Setting Checked raises CheckedChanged, which
            // enables or disables the restriction controls.
            if (RDS_Knight_Settings.Values["HomelandAccessProtection"]["Enabled"] == "yes") {
                this.radioButtonCountryRestriction.Checked = true;
            } else {
                this.radioButtonAnyCountry.Checked = true;
            }
            this.AllowedCountriesCodes = new List<string>();
            // A blank or whitespace-only value leaves the list empty. Otherwise each ';'-separated
            // piece is kept as-is, so "FR;DE" gives ["FR", "DE"]; RefreshAllowedCountries later
            // skips any piece GetByCode cannot resolve.
            if (!String.IsNullOrEmpty(RDS_Knight_Settings.Values["HomelandAccessProtection"]["AuthorizedCountries"].Trim())) {
                this.AllowedCountriesCodes = new List<string>(RDS_Knight_Settings.Values["HomelandAccessProtection"]["AuthorizedCountries"].Split(';'));
            }
            this.AllowedCountriesCodes.Sort();
            this.RefreshAllowedCountries();
            this.textBoxWatchedProcesses.Text = RDS_Knight_Settings.Values["HomelandAccessProtection"]["WatchedProcesses"];

            // Each country gets its flag if one is keyed for it, else a blank 16x16 bitmap, so
            // every picker item has an image.
            List<Country> countries = RDS_Knight_Common.GeoIP.Country.GetAll();
            countries.Sort();
            foreach (Country C in countries) {
                Image I;
                if (this.imageListFlags.Images.ContainsKey(C.getCode().ToLower() + ".ico")) {
                    I = this.imageListFlags.Images[C.getCode().ToLower() + ".ico"];
                } else {
                    I = new Bitmap(16, 16);
                }
                this.imageComboBoxCountry.Items.Add(new ImageComboBoxItem(C, I));
            }
            // A fixed position in the sorted country list, so it depends on how many countries
            // GetAll returns and in what order; an index past the end makes SelectedIndex throw
            // ArgumentOutOfRangeException.
            this.imageComboBoxCountry.SelectedIndex = 185;

            List<HomelandBlockedAddress> blockedAddresses = HomelandBlockedAddress.LoadAll();
            // Layout is suspended while the list is cleared and refilled, then resumed once.
            this.listViewBlockedAddresses.SuspendLayout();
            this.listViewBlockedAddresses.Items.Clear();
            foreach (HomelandBlockedAddress blockedAddress in blockedAddresses) {
                // Tag keeps the HomelandBlockedAddress object so buttonUnblockAddress_Click can
                // call Unblock on it.
                var Item = this.listViewBlockedAddresses.Items.Add(new ListViewItem(blockedAddress.Address) { Tag = blockedAddress });
                // The code is lowercased to match the flag keys; an address whose code has no flag
                // shows no image.
                Item.ImageKey = blockedAddress.CountryCode.ToLower() + ".ico";
                Item.SubItems.Add(blockedAddress.BlockedAt.ToString());
            }
            this.listViewBlockedAddresses.ResumeLayout();
        }

        /// <summary>
        /// e.Item.Tag holds the country code set by RefreshAllowedCountries. The code is removed
        /// from the working list, then the view is rebuilt from it.
        /// </summary>
        private void listViewAllowedCountriesButtonColumn_Click(object sender, ListViewColumnMouseEventArgs e) {
            this.AllowedCountriesCodes.Remove(e.Item.Tag.ToString());
            this.RefreshAllowedCountries();
        }

        /// <summary>
        /// The picker's selected item wraps a Country, and its code is what gets stored. A code
        /// already present is ignored, so pressing Add twice changes nothing.
        /// </summary>
        private void buttonAddCountry_Click(object sender, EventArgs e) {
            string Code = ((Country)((ImageComboBoxItem)this.imageComboBoxCountry.SelectedItem).Value).getCode();
            if (!this.AllowedCountriesCodes.Contains(Code)) {
                this.AllowedCountriesCodes.Add(Code);
                this.AllowedCountriesCodes.Sort();
                this.RefreshAllowedCountries();
            }
        }

        /// <summary>
        /// Enabling the restriction with no countries is refused. Otherwise a Yes/No confirmation
        /// appears, defaulting to No. On Yes, settings are reloaded rather than reusing the
        /// constructor's copy, so values changed elsewhere since then survive and only these three
        /// are overwritten. Join reverses the load-time Split: ["DE", "FR"] becomes "DE;FR".
        /// Watched processes are saved exactly as typed.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e) {
            if (this.radioButtonCountryRestriction.Checked && this.AllowedCountriesCodes.Count == 0) {
                MessageBox.Show(Lang.Translate("Homeland", "PleaseSpecifyAtLeastOneCountryToEnableHomeland") + "\r\n\r\n" + Lang.Translate("Homeland", "WeRecommendYouToAddAtLeastYourCurrentLocationToAvoidBlockingYourself"), Lang.Translate("Homeland", "UnableToSave"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else {
                if (DialogResult.Yes == MessageBox.Show(Lang.Translate("Homeland", "PleaseMakeSureYouHaveAllowedAtLeastYourCurrentLocationOrYouWillBeBlockedWhenApplyingSettings") + "\r\n\r\n" + Lang.Translate("Homeland", "AreYouSureYouWantToApplyTheseSettings"), Lang.Translate("Homeland", "Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)) {
                    GlobalSettings RDS_Knight_Settings = GlobalSettings.Load();
                    RDS_Knight_Settings.Values["HomelandAccessProtection"]["Enabled"] = this.radioButtonCountryRestriction.Checked ? "yes" : "no";
                    RDS_Knight_Settings.Values["HomelandAccessProtection"]["AuthorizedCountries"] = string.Join(";", this.AllowedCountriesCodes.ToArray());
                    RDS_Knight_Settings.Values["HomelandAccessProtection"]["WatchedProcesses"] = this.textBoxWatchedProcesses.Text;
                    RDS_Knight_Settings.Save();
                }
            }
        }

        /// <summary>
        /// Rebuilds the view from AllowedCountriesCodes. Each code is resolved through GetByCode,
        /// unknown codes are silently dropped, and the Country objects are sorted by their own
        /// comparison. Each row's Tag is the code, which the Remove click reads back, and "X" fills
        /// the Remove column.
        /// </summary>
        private void RefreshAllowedCountries() {
            this.listViewAllowedCountries.SuspendLayout();
            this.listViewAllowedCountries.Items.Clear();
            List<Country> countries = new List<Country>();
            foreach (string Code in AllowedCountriesCodes) {
                Country C = RDS_Knight_Common.GeoIP.Country.GetByCode(Code);
                if (C != null) countries.Add(C);
            }
            countries.Sort();
            foreach (Country C in countries) {
                var Item = this.listViewAllowedCountries.Items.Add(new ListViewItem(C.getName()) { Tag = C.getCode() });
                Item.ImageKey = C.getCode().ToLower() + ".ico";
                Item.SubItems.Add("X");
            }
            this.listViewAllowedCountries.ResumeLayout();
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged when the choice switches, so both handlers
        /// derive the state from radioButtonCountryRestriction alone. Disabling tableLayoutPanel3
        /// disables the picker and the Add button together.
        /// </summary>
        private void radioButtonAnyCountry_CheckedChanged(object sender, EventArgs e) {
            this.listViewAllowedCountries.Enabled = this.radioButtonCountryRestriction.Checked;
            this.tableLayoutPanel3.Enabled = this.radioButtonCountryRestriction.Checked;
            this.labelWatchedProcesses.Enabled = this.radioButtonCountryRestriction.Checked;
            this.textBoxWatchedProcesses.Enabled = this.radioButtonCountryRestriction.Checked;
        }

        /// <summary>
        /// Same logic as radioButtonAnyCountry_CheckedChanged; the two must stay identical so the
        /// result does not depend on which event fires last.
        /// </summary>
        private void radioButtonCountryRestriction_CheckedChanged(object sender, EventArgs e) {
            this.listViewAllowedCountries.Enabled = this.radioButtonCountryRestriction.Checked;
            this.tableLayoutPanel3.Enabled = this.radioButtonCountryRestriction.Checked;
            this.labelWatchedProcesses.Enabled = this.radioButtonCountryRestriction.Checked;
            this.textBoxWatchedProcesses.Enabled = this.radioButtonCountryRestriction.Checked;
        }

        /// <summary>
        /// MultiSelect is off, so index 0 is the only selection. Unblock runs before the row is
        /// removed, so if it throws, the row stays visible.
        /// </summary>
        private void buttonUnblockAddress_Click(object sender, EventArgs e) {
            if (this.listViewBlockedAddresses.SelectedItems.Count > 0) {
                ((HomelandBlockedAddress)this.listViewBlockedAddresses.SelectedItems[0].Tag).Unblock();
                this.listViewBlockedAddresses.Items.RemoveAt(this.listViewBlockedAddresses.SelectedIndices[0]);
            } else {
                MessageBox.Show(Lang.Translate("Homeland", "PleaseSelectAnIPFirst"), Lang.Translate("Homeland", "UnableToUnblock"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Escape with no modifier keys closes the form; every other key goes to the default dialog
        /// handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData) {
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape) {
                this.Close();
                return true;
            } else {
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// components owns imageListFlags, so disposing it releases the flag images.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The flag image keys are assigned by index and must line up with the order of images in
        /// the ImageStream resource. Rows 5 and 8 of tableLayoutPanel2 are left empty as spacing.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomelandAccessProtectionForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonApply = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.radioButtonAnyCountry = new System.Windows.Forms.RadioButton();
            this.radioButtonCountryRestriction = new System.Windows.Forms.RadioButton();
            this.listViewAllowedCountries = new System.Windows.Forms.ListView();
            this.columnHeaderCountry = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRemove = new System.Windows.Forms.ColumnHeader();
            this.imageListFlags = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddCountry = new System.Windows.Forms.Button();
            this.labelWatchedProcesses = new System.Windows.Forms.Label();
            this.textBoxWatchedProcesses = new System.Windows.Forms.TextBox();
            this.groupBoxBlockedAddresses = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.listViewBlockedAddresses = new System.Windows.Forms.ListView();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.buttonUnblockAddress = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBoxBlockedAddresses.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxBlockedAddresses, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 471F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(764, 471);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.buttonApply, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.radioButtonAnyCountry, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.radioButtonCountryRestriction, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.listViewAllowedCountries, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelWatchedProcesses, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.textBoxWatchedProcesses, 0, 7);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 10;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(376, 465);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // buttonApply
            // 
            this.buttonApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonApply.Location = new System.Drawing.Point(80, 438);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(80, 3, 80, 3);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(216, 24);
            this.buttonApply.TabIndex = 6;
            this.buttonApply.Text = "Apply now";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(75)))), ((int)(((byte)(115)))));
            this.labelTitle.Location = new System.Drawing.Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(370, 30);
            this.labelTitle.TabIndex = 6;
            this.labelTitle.Text = "Homeland Access Protection";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioButtonAnyCountry
            // 
            this.radioButtonAnyCountry.AutoSize = true;
            this.radioButtonAnyCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonAnyCountry.Location = new System.Drawing.Point(3, 33);
            this.radioButtonAnyCountry.Name = "radioButtonAnyCountry";
            this.radioButtonAnyCountry.Size = new System.Drawing.Size(370, 24);
            this.radioButtonAnyCountry.TabIndex = 1;
            this.radioButtonAnyCountry.TabStop = true;
            this.radioButtonAnyCountry.Text = "Allow connections from anywhere";
            this.radioButtonAnyCountry.UseVisualStyleBackColor = true;
            this.radioButtonAnyCountry.CheckedChanged += new System.EventHandler(this.radioButtonAnyCountry_CheckedChanged);
            // 
            // radioButtonCountryRestriction
            // 
            this.radioButtonCountryRestriction.AutoSize = true;
            this.radioButtonCountryRestriction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonCountryRestriction.Location = new System.Drawing.Point(3, 63);
            this.radioButtonCountryRestriction.Name = "radioButtonCountryRestriction";
            this.radioButtonCountryRestriction.Size = new System.Drawing.Size(370, 24);
            this.radioButtonCountryRestriction.TabIndex = 2;
            this.radioButtonCountryRestriction.TabStop = true;
            this.radioButtonCountryRestriction.Text = "Allow connections only from this list of countries:";
            this.radioButtonCountryRestriction.UseVisualStyleBackColor = true;
            this.radioButtonCountryRestriction.CheckedChanged += new System.EventHandler(this.radioButtonCountryRestriction_CheckedChanged);
            // 
            // listViewAllowedCountries
            // 
            this.listViewAllowedCountries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCountry,
            this.columnHeaderRemove});
            this.listViewAllowedCountries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAllowedCountries.FullRowSelect = true;
            this.listViewAllowedCountries.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewAllowedCountries.Location = new System.Drawing.Point(20, 93);
            this.listViewAllowedCountries.Margin = new System.Windows.Forms.Padding(20, 3, 20, 3);
            this.listViewAllowedCountries.MultiSelect = false;
            this.listViewAllowedCountries.Name = "listViewAllowedCountries";
            this.listViewAllowedCountries.Size = new System.Drawing.Size(336, 189);
            this.listViewAllowedCountries.SmallImageList = this.imageListFlags;
            this.listViewAllowedCountries.TabIndex = 3;
            this.listViewAllowedCountries.UseCompatibleStateImageBehavior = false;
            this.listViewAllowedCountries.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderCountry
            // 
            this.columnHeaderCountry.Text = "Country";
            this.columnHeaderCountry.Width = 234;
            // 
            // columnHeaderRemove
            // 
            this.columnHeaderRemove.Text = "Remove";
            this.columnHeaderRemove.Width = 73;
            // 
            // imageListFlags
            // 
            this.imageListFlags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFlags.ImageStream")));
            this.imageListFlags.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFlags.Images.SetKeyName(0, "ad.ico");
            this.imageListFlags.Images.SetKeyName(1, "ae.ico");
            this.imageListFlags.Images.SetKeyName(2, "af.ico");
            this.imageListFlags.Images.SetKeyName(3, "ag.ico");
            this.imageListFlags.Images.SetKeyName(4, "ai.ico");
            this.imageListFlags.Images.SetKeyName(5, "al.ico");
            this.imageListFlags.Images.SetKeyName(6, "am.ico");
            this.imageListFlags.Images.SetKeyName(7, "an.ico");
            this.imageListFlags.Images.SetKeyName(8, "ao.ico");
            this.imageListFlags.Images.SetKeyName(9, "aq.ico");
            this.imageListFlags.Images.SetKeyName(10, "ar.ico");
            this.imageListFlags.Images.SetKeyName(11, "as.ico");
            this.imageListFlags.Images.SetKeyName(12, "at.ico");
            this.imageListFlags.Images.SetKeyName(13, "au.ico");
            this.imageListFlags.Images.SetKeyName(14, "aw.ico");
            this.imageListFlags.Images.SetKeyName(15, "az.ico");
            this.imageListFlags.Images.SetKeyName(16, "ba.ico");
            this.imageListFlags.Images.SetKeyName(17, "bb.ico");
            this.imageListFlags.Images.SetKeyName(18, "bd.ico");
            this.imageListFlags.Images.SetKeyName(19, "be.ico");
            this.imageListFlags.Images.SetKeyName(20, "bf.ico");
            this.imageListFlags.Images.SetKeyName(21, "bg.ico");
            this.imageListFlags.Images.SetKeyName(22, "bh.ico");
            this.imageListFlags.Images.SetKeyName(23, "bi.ico");
            this.imageListFlags.Images.SetKeyName(24, "bj.ico");
            this.imageListFlags.Images.SetKeyName(25, "bm.ico");
            this.imageListFlags.Images.SetKeyName(26, "bn.ico");
            this.imageListFlags.Images.SetKeyName(27, "bo.ico");
            this.imageListFlags.Images.SetKeyName(28, "br.ico");
            this.imageListFlags.Images.SetKeyName(29, "bs.ico");
            this.imageListFlags.Images.SetKeyName(30, "bt.ico");
            this.imageListFlags.Images.SetKeyName(31, "bw.ico");
            this.imageListFlags.Images.SetKeyName(32, "by.ico");
            this.imageListFlags.Images.SetKeyName(33, "bz.ico");
            this.imageListFlags.Images.SetKeyName(34, "ca.ico");
            this.imageListFlags.Images.SetKeyName(35, "cd.ico");
            this.imageListFlags.Images.SetKeyName(36, "cf.ico");
            this.imageListFlags.Images.SetKeyName(37, "cg.ico");
            this.imageListFlags.Images.SetKeyName(38, "ch.ico");
            this.imageListFlags.Images.SetKeyName(39, "ci.ico");
            this.imageListFlags.Images.SetKeyName(40, "ck.ico");
            this.imageListFlags.Images.SetKeyName(41, "cl.ico");
            this.imageListFlags.Images.SetKeyName(42, "cm.ico");
            this.imageListFlags.Images.SetKeyName(43, "cn.ico");
            this.imageListFlags.Images.SetKeyName(44, "co.ico");
            this.imageListFlags.Images.SetKeyName(45, "cr.ico");
            this.imageListFlags.Images.SetKeyName(46, "cu.ico");
            this.imageListFlags.Images.SetKeyName(47, "cv.ico");
            this.imageListFlags.Images.SetKeyName(48, "cy.ico");
            this.imageListFlags.Images.SetKeyName(49, "cz.ico");
            this.imageListFlags.Images.SetKeyName(50, "de.ico");
            this.imageListFlags.Images.SetKeyName(51, "dj.ico");
            this.imageListFlags.Images.SetKeyName(52, "dk.ico");
            this.imageListFlags.Images.SetKeyName(53, "dm.ico");
            this.imageListFlags.Images.SetKeyName(54, "do.ico");
            this.imageListFlags.Images.SetKeyName(55, "dz.ico");
            this.imageListFlags.Images.SetKeyName(56, "ec.ico");
            this.imageListFlags.Images.SetKeyName(57, "ee.ico");
            this.imageListFlags.Images.SetKeyName(58, "eg.ico");
            this.imageListFlags.Images.SetKeyName(59, "eh.ico");
            this.imageListFlags.Images.SetKeyName(60, "er.ico");
            this.imageListFlags.Images.SetKeyName(61, "es.ico");
            this.imageListFlags.Images.SetKeyName(62, "et.ico");
            this.imageListFlags.Images.SetKeyName(63, "fi.ico");
            this.imageListFlags.Images.SetKeyName(64, "fj.ico");
            this.imageListFlags.Images.SetKeyName(65, "fm.ico");
            this.imageListFlags.Images.SetKeyName(66, "fo.ico");
            this.imageListFlags.Images.SetKeyName(67, "fr.ico");
            this.imageListFlags.Images.SetKeyName(68, "ga.ico");
            this.imageListFlags.Images.SetKeyName(69, "gb.ico");
            this.imageListFlags.Images.SetKeyName(70, "gd.ico");
            this.imageListFlags.Images.SetKeyName(71, "ge.ico");
            this.imageListFlags.Images.SetKeyName(72, "gg.ico");
            this.imageListFlags.Images.SetKeyName(73, "gh.ico");
            this.imageListFlags.Images.SetKeyName(74, "gi.ico");
            this.imageListFlags.Images.SetKeyName(75, "gl.ico");
            this.imageListFlags.Images.SetKeyName(76, "gm.ico");
            this.imageListFlags.Images.SetKeyName(77, "gn.ico");
            this.imageListFlags.Images.SetKeyName(78, "gp.ico");
            this.imageListFlags.Images.SetKeyName(79, "gq.ico");
            this.imageListFlags.Images.SetKeyName(80, "gr.ico");
            this.imageListFlags.Images.SetKeyName(81, "gt.ico");
            this.imageListFlags.Images.SetKeyName(82, "gu.ico");
            this.imageListFlags.Images.SetKeyName(83, "gw.ico");
            this.imageListFlags.Images.SetKeyName(84, "gy.ico");
            this.imageListFlags.Images.SetKeyName(85, "hk.ico");
            this.imageListFlags.Images.SetKeyName(86, "hn.ico");
            this.imageListFlags.Images.SetKeyName(87, "hr.ico");
            this.imageListFlags.Images.SetKeyName(88, "ht.ico");
            this.imageListFlags.Images.SetKeyName(89, "hu.ico");
            this.imageListFlags.Images.SetKeyName(90, "id.ico");
            this.imageListFlags.Images.SetKeyName(91, "ie.ico");
            this.imageListFlags.Images.SetKeyName(92, "il.ico");
            this.imageListFlags.Images.SetKeyName(93, "im.ico");
            this.imageListFlags.Images.SetKeyName(94, "in.ico");
            this.imageListFlags.Images.SetKeyName(95, "iq.ico");
            this.imageListFlags.Images.SetKeyName(96, "ir.ico");
            this.imageListFlags.Images.SetKeyName(97, "is.ico");
            this.imageListFlags.Images.SetKeyName(98, "it.ico");
            this.imageListFlags.Images.SetKeyName(99, "je.ico");
            this.imageListFlags.Images.SetKeyName(100, "jm.ico");
            this.imageListFlags.Images.SetKeyName(101, "jo.ico");
            this.imageListFlags.Images.SetKeyName(102, "jp.ico");
            this.imageListFlags.Images.SetKeyName(103, "ke.ico");
            this.imageListFlags.Images.SetKeyName(104, "kg.ico");
            this.imageListFlags.Images.SetKeyName(105, "kh.ico");
            this.imageListFlags.Images.SetKeyName(106, "ki.ico");
            this.imageListFlags.Images.SetKeyName(107, "km.ico");
            this.imageListFlags.Images.SetKeyName(108, "kn.ico");
            this.imageListFlags.Images.SetKeyName(109, "kp.ico");
            this.imageListFlags.Images.SetKeyName(110, "kr.ico");
            this.imageListFlags.Images.SetKeyName(111, "kw.ico");
            this.imageListFlags.Images.SetKeyName(112, "ky.ico");
            this.imageListFlags.Images.SetKeyName(113, "kz.ico");
            this.imageListFlags.Images.SetKeyName(114, "la.ico");
            this.imageListFlags.Images.SetKeyName(115, "lb.ico");
            this.imageListFlags.Images.SetKeyName(116, "lc.ico");
            this.imageListFlags.Images.SetKeyName(117, "li.ico");
            this.imageListFlags.Images.SetKeyName(118, "lk.ico");
            this.imageListFlags.Images.SetKeyName(119, "lr.ico");
            this.imageListFlags.Images.SetKeyName(120, "ls.ico");
            this.imageListFlags.Images.SetKeyName(121, "lt.ico");
            this.imageListFlags.Images.SetKeyName(122, "lu.ico");
            this.imageListFlags.Images.SetKeyName(123, "lv.ico");
            this.imageListFlags.Images.SetKeyName(124, "ly.ico");
            this.imageListFlags.Images.SetKeyName(125, "ma.ico");
            this.imageListFlags.Images.SetKeyName(126, "mc.ico");
            this.imageListFlags.Images.SetKeyName(127, "md.ico");
            this.imageListFlags.Images.SetKeyName(128, "me.ico");
            this.imageListFlags.Images.SetKeyName(129, "mg.ico");
            this.imageListFlags.Images.SetKeyName(130, "mh.ico");
            this.imageListFlags.Images.SetKeyName(131, "mk.ico");
            this.imageListFlags.Images.SetKeyName(132, "ml.ico");
            this.imageListFlags.Images.SetKeyName(133, "mm.ico");
            this.imageListFlags.Images.SetKeyName(134, "mn.ico");
            this.imageListFlags.Images.SetKeyName(135, "mo.ico");
            this.imageListFlags.Images.SetKeyName(136, "mq.ico");
            this.imageListFlags.Images.SetKeyName(137, "mr.ico");
            this.imageListFlags.Images.SetKeyName(138, "ms.ico");
            this.imageListFlags.Images.SetKeyName(139, "mt.ico");
            this.imageListFlags.Images.SetKeyName(140, "mu.ico");
            this.imageListFlags.Images.SetKeyName(141, "mv.ico");
            this.imageListFlags.Images.SetKeyName(142, "mw.ico");
            this.imageListFlags.Images.SetKeyName(143, "mx.ico");
            this.imageListFlags.Images.SetKeyName(144, "my.ico");
            this.imageListFlags.Images.SetKeyName(145, "mz.ico");
            this.imageListFlags.Images.SetKeyName(146, "na.ico");
            this.imageListFlags.Images.SetKeyName(147, "nc.ico");
            this.imageListFlags.Images.SetKeyName(148, "ne.ico");
            this.imageListFlags.Images.SetKeyName(149, "ng.ico");
            this.imageListFlags.Images.SetKeyName(150, "ni.ico");
            this.imageListFlags.Images.SetKeyName(151, "nl.ico");
            this.imageListFlags.Images.SetKeyName(152, "no.ico");
            this.imageListFlags.Images.SetKeyName(153, "np.ico");
            this.imageListFlags.Images.SetKeyName(154, "nr.ico");
            this.imageListFlags.Images.SetKeyName(155, "nz.ico");
            this.imageListFlags.Images.SetKeyName(156, "om.ico");
            this.imageListFlags.Images.SetKeyName(157, "pa.ico");
            this.imageListFlags.Images.SetKeyName(158, "pe.ico");
            this.imageListFlags.Images.SetKeyName(159, "pf.ico");
            this.imageListFlags.Images.SetKeyName(160, "pg.ico");
            this.imageListFlags.Images.SetKeyName(161, "ph.ico");
            this.imageListFlags.Images.SetKeyName(162, "pk.ico");
            this.imageListFlags.Images.SetKeyName(163, "pl.ico");
            this.imageListFlags.Images.SetKeyName(164, "pr.ico");
            this.imageListFlags.Images.SetKeyName(165, "ps.ico");
            this.imageListFlags.Images.SetKeyName(166, "pt.ico");
            this.imageListFlags.Images.SetKeyName(167, "pw.ico");
            this.imageListFlags.Images.SetKeyName(168, "py.ico");
            this.imageListFlags.Images.SetKeyName(169, "qa.ico");
            this.imageListFlags.Images.SetKeyName(170, "re.ico");
            this.imageListFlags.Images.SetKeyName(171, "ro.ico");
            this.imageListFlags.Images.SetKeyName(172, "rs.ico");
            this.imageListFlags.Images.SetKeyName(173, "ru.ico");
            this.imageListFlags.Images.SetKeyName(174, "rw.ico");
            this.imageListFlags.Images.SetKeyName(175, "sa.ico");
            this.imageListFlags.Images.SetKeyName(176, "sb.ico");
            this.imageListFlags.Images.SetKeyName(177, "sc.ico");
            this.imageListFlags.Images.SetKeyName(178, "sd.ico");
            this.imageListFlags.Images.SetKeyName(179, "se.ico");
            this.imageListFlags.Images.SetKeyName(180, "sg.ico");
            this.imageListFlags.Images.SetKeyName(181, "si.ico");
            this.imageListFlags.Images.SetKeyName(182, "sk.ico");
            this.imageListFlags.Images.SetKeyName(183, "sl.ico");
            this.imageListFlags.Images.SetKeyName(184, "sm.ico");
            this.imageListFlags.Images.SetKeyName(185, "sn.ico");
            this.imageListFlags.Images.SetKeyName(186, "so.ico");
            this.imageListFlags.Images.SetKeyName(187, "sr.ico");
            this.imageListFlags.Images.SetKeyName(188, "st.ico");
            this.imageListFlags.Images.SetKeyName(189, "sv.ico");
            this.imageListFlags.Images.SetKeyName(190, "sy.ico");
            this.imageListFlags.Images.SetKeyName(191, "sz.ico");
            this.imageListFlags.Images.SetKeyName(192, "tc.ico");
            this.imageListFlags.Images.SetKeyName(193, "td.ico");
            this.imageListFlags.Images.SetKeyName(194, "tg.ico");
            this.imageListFlags.Images.SetKeyName(195, "th.ico");
            this.imageListFlags.Images.SetKeyName(196, "tj.ico");
            this.imageListFlags.Images.SetKeyName(197, "tl.ico");
            this.imageListFlags.Images.SetKeyName(198, "tm.ico");
            this.imageListFlags.Images.SetKeyName(199, "tn.ico");
            this.imageListFlags.Images.SetKeyName(200, "to.ico");
            this.imageListFlags.Images.SetKeyName(201, "tr.ico");
            this.imageListFlags.Images.SetKeyName(202, "tt.ico");
            this.imageListFlags.Images.SetKeyName(203, "tv.ico");
            this.imageListFlags.Images.SetKeyName(204, "tw.ico");
            this.imageListFlags.Images.SetKeyName(205, "tz.ico");
            this.imageListFlags.Images.SetKeyName(206, "ua.ico");
            this.imageListFlags.Images.SetKeyName(207, "ug.ico");
            this.imageListFlags.Images.SetKeyName(208, "us.ico");
            this.imageListFlags.Images.SetKeyName(209, "uy.ico");
            this.imageListFlags.Images.SetKeyName(210, "uz.ico");
            this.imageListFlags.Images.SetKeyName(211, "va.ico");
            this.imageListFlags.Images.SetKeyName(212, "vc.ico");
            this.imageListFlags.Images.SetKeyName(213, "ve.ico");
            this.imageListFlags.Images.SetKeyName(214, "vg.ico");
            this.imageListFlags.Images.SetKeyName(215, "vi.ico");
            this.imageListFlags.Images.SetKeyName(216, "vn.ico");
            this.imageListFlags.Images.SetKeyName(217, "vu.ico");
            this.imageListFlags.Images.SetKeyName(218, "ws.ico");
            this.imageListFlags.Images.SetKeyName(219, "ye.ico");
            this.imageListFlags.Images.SetKeyName(220, "za.ico");
            this.imageListFlags.Images.SetKeyName(221, "zm.ico");
            this.imageListFlags.Images.SetKeyName(222, "zw.ico");
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.buttonAddCountry, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 285);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(376, 40);
            this.tableLayoutPanel3.TabIndex = 10;
            // 
            // buttonAddCountry
            // 
            this.buttonAddCountry.Image = global::RDS_Knight.Properties.Resources.add16;
            this.buttonAddCountry.Location = new System.Drawing.Point(279, 9);
            this.buttonAddCountry.Margin = new System.Windows.Forms.Padding(3, 9, 15, 3);
            this.buttonAddCountry.Name = "buttonAddCountry";
            this.buttonAddCountry.Size = new System.Drawing.Size(78, 23);
            this.buttonAddCountry.TabIndex = 5;
            this.buttonAddCountry.Text = "Add";
            this.buttonAddCountry.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAddCountry.UseVisualStyleBackColor = true;
            this.buttonAddCountry.Click += new System.EventHandler(this.buttonAddCountry_Click);
            // 
            // labelWatchedProcesses
            // 
            this.labelWatchedProcesses.AutoSize = true;
            this.labelWatchedProcesses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWatchedProcesses.Location = new System.Drawing.Point(20, 345);
            this.labelWatchedProcesses.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.labelWatchedProcesses.Name = "labelWatchedProcesses";
            this.labelWatchedProcesses.Size = new System.Drawing.Size(336, 30);
            this.labelWatchedProcesses.TabIndex = 11;
            this.labelWatchedProcesses.Text = "Check connections on RDP port and to the following processes (semi-colon separate" +
    "d):";
            this.labelWatchedProcesses.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxWatchedProcesses
            // 
            this.textBoxWatchedProcesses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWatchedProcesses.Location = new System.Drawing.Point(20, 378);
            this.textBoxWatchedProcesses.Margin = new System.Windows.Forms.Padding(20, 3, 20, 3);
            this.textBoxWatchedProcesses.Name = "textBoxWatchedProcesses";
            this.textBoxWatchedProcesses.Size = new System.Drawing.Size(336, 20);
            this.textBoxWatchedProcesses.TabIndex = 12;
            // 
            // groupBoxBlockedAddresses
            // 
            this.groupBoxBlockedAddresses.Controls.Add(this.tableLayoutPanel4);
            this.groupBoxBlockedAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBlockedAddresses.Location = new System.Drawing.Point(385, 3);
            this.groupBoxBlockedAddresses.Name = "groupBoxBlockedAddresses";
            this.groupBoxBlockedAddresses.Size = new System.Drawing.Size(376, 465);
            this.groupBoxBlockedAddresses.TabIndex = 2;
            this.groupBoxBlockedAddresses.TabStop = false;
            this.groupBoxBlockedAddresses.Text = "Blocked IP Addresses";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.listViewBlockedAddresses, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonUnblockAddress, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(370, 446);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // listViewBlockedAddresses
            // 
            this.listViewBlockedAddresses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAddress,
            this.columnHeaderDate});
            this.listViewBlockedAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewBlockedAddresses.FullRowSelect = true;
            this.listViewBlockedAddresses.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewBlockedAddresses.Location = new System.Drawing.Point(3, 3);
            this.listViewBlockedAddresses.MultiSelect = false;
            this.listViewBlockedAddresses.Name = "listViewBlockedAddresses";
            this.listViewBlockedAddresses.Size = new System.Drawing.Size(364, 410);
            this.listViewBlockedAddresses.SmallImageList = this.imageListFlags;
            this.listViewBlockedAddresses.TabIndex = 7;
            this.listViewBlockedAddresses.UseCompatibleStateImageBehavior = false;
            this.listViewBlockedAddresses.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "IP Address";
            this.columnHeaderAddress.Width = 200;
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "Date";
            this.columnHeaderDate.Width = 131;
            // 
            // buttonUnblockAddress
            // 
            this.buttonUnblockAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonUnblockAddress.Location = new System.Drawing.Point(250, 419);
            this.buttonUnblockAddress.Margin = new System.Windows.Forms.Padding(250, 3, 3, 3);
            this.buttonUnblockAddress.Name = "buttonUnblockAddress";
            this.buttonUnblockAddress.Size = new System.Drawing.Size(117, 24);
            this.buttonUnblockAddress.TabIndex = 8;
            this.buttonUnblockAddress.Text = "Unblock";
            this.buttonUnblockAddress.UseVisualStyleBackColor = true;
            this.buttonUnblockAddress.Click += new System.EventHandler(this.buttonUnblockAddress_Click);
            // 
            // HomelandAccessProtectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(764, 471);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "HomelandAccessProtectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RDS-Knight - Homeland Access Protection";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBoxBlockedAddresses.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
