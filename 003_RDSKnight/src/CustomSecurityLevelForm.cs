/*
 * Lets a user or group's security-mode settings be edited through three tabs: desktop rules as
 * checkable tree nodes, two sets of 26 drive-letter checkboxes for hiding and denying disks, and a
 * list of disallowed programs. The constructor reads each value from
 * UserSettings.Values["SecurityMode"] into the controls, and the event handlers only change
 * controls or the Applications list. FormClosed then turns the controls back into strings and
 * writes them into the same settings dictionary. RefreshListViewApplications rebuilds the list
 * view from Applications after every add or remove.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using RDS_Knight_Common;

namespace RDS_Knight
{
    public partial class CustomSecurityLevelForm : Form
    {
        /// <summary>
        /// Index 0 holds drive A and index 25 holds drive Z; built in the constructor and read back
        /// in FormClosed.
        /// </summary>
        CheckBox[] checkBoxDisksHide;
        CheckBox[] checkBoxDisksDeny;

        /// <summary>
        /// Working list of disallowed programs, parsed once from the settings and serialized back
        /// on close.
        /// </summary>
        List<App> Applications;

        /// <summary>
        /// Settings being edited; FormClosed writes the results into its Values.
        /// </summary>
        UserSettings UserSettings;

        public CustomSecurityLevelForm(UserSettings userSettings)
        {
            UserSettings = userSettings;

            // Must come before the translations below, because it creates the controls whose text
            // they overwrite.
            InitializeComponent();

            Text = "RDS-Knight - " + Lang.Translate("SecurityLevelCustomization", "Name");

            // Translate controls
            labelTitle.Text = Lang.Translate("SecurityLevelCustomization", "Name");

            groupBoxCurrentUserOrGroup.Text = Lang.Translate("SecurityLevelCustomization", "CurrentUserOrGroup");
            groupBoxCurrentSecurityMode.Text = Lang.Translate("SecurityLevelCustomization", "CurrentSecurityMode");


            // Tab positions follow the order the designer adds them: 0 desktop security, 1 disks,
            // 2 applications.
            tabControl.TabPages[0].Text = Lang.Translate("SecurityLevelCustomization", "DesktopSecurity");
            tabControl.TabPages[1].Text = Lang.Translate("SecurityLevelCustomization", "DisksControl");

            groupBoxDisksHide.Text = Lang.Translate("SecurityLevelCustomization", "DisksHide");
            buttonDisksHideSelectAll.Text = Lang.Translate("SecurityLevelCustomization", "SelectAll");
            buttonDisksHideUnselectAll.Text = Lang.Translate("SecurityLevelCustomization", "UnselectAll");

            groupBoxDisksDeny.Text = Lang.Translate("SecurityLevelCustomization", "DisksDeny");
            buttonDisksDenySelectAll.Text = Lang.Translate("SecurityLevelCustomization", "SelectAll");
            buttonDisksDenyUnselectAll.Text = Lang.Translate("SecurityLevelCustomization", "UnselectAll");

            tabControl.TabPages[2].Text = Lang.Translate("SecurityLevelCustomization", "ApplicationsControl");
            labelApplicationsControlDescription.Text = Lang.Translate("SecurityLevelCustomization", "ApplicationsControlDescription");

            buttonApplicationsAdd.Text = Lang.Translate("SecurityLevelCustomization", "AddApplication");
            buttonApplicationRemove.Text = Lang.Translate("SecurityLevelCustomization", "RemoveApplication");


            labelCurrentUserOrGroup.Text = UserSettings.Name;
            // Converts the stored mode name to its base mode, then to display text.
            labelCurrentSecurityMode.Text = SecurityMode.BaseToString(SecurityMode.BaseFromName(UserSettings.Values["SecurityMode"]["Name"]));

            
            // Adding desktop security checkboxes
            treeViewDesktopSecurity.BeginUpdate();
            treeViewDesktopSecurity.Nodes.Clear();

            foreach (SecurityModeCustomizableRule customizableRule in SecurityMode.GetAllCustomizableRules())
            {
                // Name is set to the rule name so FormClosed can find the node with Nodes[name];
                // the box is checked only when the stored value is exactly "yes".
                treeViewDesktopSecurity.Nodes.Add(new TreeNode(customizableRule.Title)
                {
                    Name = customizableRule.Name,
                    Tag = customizableRule,
                    Checked = (UserSettings.Values["SecurityMode"][customizableRule.Name] == "yes")
                });
            }

            treeViewDesktopSecurity.EndUpdate();
            treeViewDesktopSecurity.ExpandAll();




            // Adding disks checkboxes
            
            checkBoxDisksHide = new CheckBox[26];

            for (int i = 0; i < 26; i++)
            {
                checkBoxDisksHide[i] = new CheckBox();
                checkBoxDisksHide[i].AutoSize = false;
                checkBoxDisksHide[i].Size = new Size(70, 25);
                checkBoxDisksHide[i].UseVisualStyleBackColor = true;

                // 65 is 'A' in ASCII, so i = 0 gives 'A' and i = 25 gives 'Z'.
                char DriveLetter = (char)(65 + i);
                checkBoxDisksHide[i].Text = DriveLetter.ToString();
                checkBoxDisksHide[i].Checked = SecurityMode.IsDiskSelected(DriveLetter, UserSettings.Values["SecurityMode"]["DisksHide"]);

                flowLayoutPanelDisksHide.Controls.Add(checkBoxDisksHide[i]);
            }


            checkBoxDisksDeny = new CheckBox[26];

            for (int i = 0; i < 26; i++)
            {
                checkBoxDisksDeny[i] = new CheckBox();
                checkBoxDisksDeny[i].AutoSize = false;
                checkBoxDisksDeny[i].Size = new Size(70, 25);
                checkBoxDisksDeny[i].UseVisualStyleBackColor = true;

                char DriveLetter = (char)(65 + i);
                checkBoxDisksDeny[i].Text = DriveLetter.ToString();
                checkBoxDisksDeny[i].Checked = SecurityMode.IsDiskSelected(DriveLetter, UserSettings.Values["SecurityMode"]["DisksDeny"]);

                flowLayoutPanelDisksDeny.Controls.Add(checkBoxDisksDeny[i]);
            }



            // The refresh also sets the Remove button state, since no item is selected yet.
            Applications = SecurityMode.GetApplicationsListFromSettingsValue(UserSettings.Values["SecurityMode"]["DisallowedApplications"]);
            RefreshListViewApplications();
        }

        /// <summary>
        /// Runs on every close, including Escape and the title-bar button, so edits are saved with
        /// no cancel path.
        /// </summary>
        private void CustomSecurityLevelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Save desktop security settings
            foreach (SecurityModeCustomizableRule customizableRule in SecurityMode.GetAllCustomizableRules())
            {
                // Depends on GetAllCustomizableRules returning the same rule names that the
                // constructor used to build the tree nodes.
                UserSettings.Values["SecurityMode"][customizableRule.Name] = treeViewDesktopSecurity.Nodes[customizableRule.Name].Checked ? "yes" : "no";
            }

            // Save disks settings
            int DisksHide = 0;
            // ORs the flag of each checked letter into one integer, which is stored as a decimal
            // string; with no box checked the stored value is "0".
            for (int i = 0; i < 26; i++)
            {
                if (checkBoxDisksHide[i].Checked)
                {
                    char DriveLetter = (char)(65 + i);
                    DisksHide |= SecurityMode.GetDiskFlag(DriveLetter);
                }
            }
            UserSettings.Values["SecurityMode"]["DisksHide"] = DisksHide.ToString();

            int DisksDeny = 0;
            for (int i = 0; i < 26; i++)
            {
                if (checkBoxDisksDeny[i].Checked)
                {
                    char DriveLetter = (char)(65 + i);
                    DisksDeny |= SecurityMode.GetDiskFlag(DriveLetter);
                }
            }
            UserSettings.Values["SecurityMode"]["DisksDeny"] = DisksDeny.ToString();



            // Save applications settings
            UserSettings.Values["SecurityMode"]["DisallowedApplications"] = SecurityMode.GetSettingsValueFromApplicationsList(Applications);
        }

        private void RefreshListViewApplications()
        {
            // Only the list items are cleared; the image list keeps its icons, so a refresh adds
            // icons only for file names it has not seen.
            listViewApplications.Clear();

            foreach (App application in Applications)
            {
                // Icons are keyed by file name alone, so two programs with the same file name in
                // different folders show the first icon added.
                if (!imageListApplications.Images.ContainsKey(application.FileName))
                    imageListApplications.Images.Add(application.FileName, application.Icon);

                // The item's image key is the file name, matching the key used in the image list
                // above.
                listViewApplications.Items.Add(new ListViewItem(application.FileName, application.FileName)
                {
                    Tag = application
                });
            }

            // Clearing the list drops any selection, so the Remove button is updated by calling
            // the handler directly with null arguments.
            listViewApplications_SelectedIndexChanged(null, null);
        }




        private void buttonDisksHideSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 26; i++)
            {
                checkBoxDisksHide[i].Checked = true;
            }
        }

        private void buttonDisksHideUnselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 26; i++)
            {
                checkBoxDisksHide[i].Checked = false;
            }
        }

        private void buttonDisksDenySelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 26; i++)
            {
                checkBoxDisksDeny[i].Checked = true;
            }
        }

        private void buttonDisksDenyUnselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 26; i++)
            {
                checkBoxDisksDeny[i].Checked = false;
            }
        }




        private void buttonApplicationsAdd_Click(object sender, EventArgs e)
        {
            // Each filter entry is a description and a pattern separated by '|', giving ".exe"
            // files first and all files second.
            openFileDialog.Filter = Lang.Translate("SecurityLevelCustomization", "ExecutableFile") + "|*.exe|" + Lang.Translate("SecurityLevelCustomization", "AllFiles") + "|*.*";
            openFileDialog.Title = Lang.Translate("SecurityLevelCustomization", "PleaseLocateTheApplication");
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            // A path that no longer exists is ignored; the same path chosen twice is added twice.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                if(File.Exists(openFileDialog.FileName))
                {
                    Applications.Add(new App() { Path = openFileDialog.FileName });

                    RefreshListViewApplications();
                }
        }

        private void buttonApplicationRemove_Click(object sender, EventArgs e)
        {
            if (listViewApplications.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so at most one item is selected; its Tag is the App object
                // from Applications, which is then removed from that list.
                App application = (App) listViewApplications.SelectedItems[0].Tag;
                Applications.Remove(application);
                RefreshListViewApplications();
            }
        }

        private void listViewApplications_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonApplicationRemove.Enabled = (listViewApplications.SelectedItems.Count > 0);
        }


        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier keys closes the form, which runs FormClosed and saves;
            // returning true stops further handling of the key.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }
    }
}
