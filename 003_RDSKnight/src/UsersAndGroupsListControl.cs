/*
 * Shows the local or domain users, and groups when asked, in a tree, and loads those lists on a
 * background worker so the UI stays responsive. The constructor picks the starting mode from the
 * saved global setting and drops the radio-button rows when the machine is not in a domain. On
 * load, the control adds the icons, draws the bare tree and calls RadioChanged, which starts the
 * worker. The worker replaces Users and Groups, and its completion handler rebuilds the tree and
 * re-enables the radios. Whitelisted users are grayed and cannot be selected, and entries with
 * settings in the given section are bold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RDS_Knight
{
    public partial class UsersAndGroupsListControl : UserControl, IUsersAndGroupsListControl
    {
        /// <summary>
        /// Replaced wholesale by the worker and only read on the UI thread after it completes.
        /// </summary>
        List<RDS_Knight_Common.UserOrGroup> Users = new List<RDS_Knight_Common.UserOrGroup>();
        List<RDS_Knight_Common.UserOrGroup> Groups = new List<RDS_Knight_Common.UserOrGroup>();
        /// <summary>
        /// Section name passed to HasSettings to decide which entries are drawn bold.
        /// </summary>
        string settingsSection;
        bool showGroups;
        /// <summary>
        /// Mode being shown; the worker reads it to choose between domain and local lookups.
        /// </summary>
        bool currentlyShowingDomain;
        /// <summary>
        /// Stops the CheckedChanged handlers from starting a load while the constructor sets the
        /// radios.
        /// </summary>
        bool isInitializing;

        public UsersAndGroupsListControl(string _settingsSection, bool _showGroups)
        {
            settingsSection = _settingsSection;
            showGroups = _showGroups;
            
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();

            currentlyShowingDomain = true;
            RDS_Knight_Common.GlobalSettings tmp_Settings = RDS_Knight_Common.GlobalSettings.Load();
            // Any stored value other than "yes" starts the control in local mode.
            if (tmp_Settings.Values["Global"]["ShowDomainUsersAndGroupsByDefault"] != "yes")
                currentlyShowingDomain = false;

            // Outside a domain only local accounts exist, so the radio rows are removed and the
            // checks below are skipped.
            if (!RDS_Knight_Common.UserOrGroup.IsInDomain())
            {
                tableLayoutPanel1.Controls.Remove(radioButtonLocal);
                tableLayoutPanel1.Controls.Remove(radioButtonDomain);
                // Both removals use index 1 because the second 30-pixel row shifts into index 1
                // after the first is removed, leaving one 100% row for the tree.
                tableLayoutPanel1.RowStyles.RemoveAt( 1 );
                tableLayoutPanel1.RowCount--;
                tableLayoutPanel1.RowStyles.RemoveAt( 1 );
                tableLayoutPanel1.RowCount--;
                currentlyShowingDomain = false;
                return;
            }

            isInitializing = true;
            radioButtonLocal.Checked = !currentlyShowingDomain;
            radioButtonDomain.Checked = currentlyShowingDomain;
            isInitializing = false;
        }

        //form load event
        private void UsersAndGroupsListControl_Load(object sender, EventArgs e)
        {
            // Titles are set before any list arrives so the group box already names the mode being
            // loaded.
            RefreshLocalOrDomainTexts();

            imageList.Images.Add("user", RDS_Knight.Properties.Resources.user16);
            imageList.Images.Add("group", RDS_Knight.Properties.Resources.group16);

            // The icons must be added first because the tree nodes refer to them by the keys
            // "user" and "group".
            RefreshUsersAndGroups();
            // Starts the first load, since the constructor suppressed the events that would have
            // done so.
            RadioChanged();
        }
                
        void RadioChanged()
        {
            // While a load runs the radios are disabled, which prevents a second RunWorkerAsync on
            // the busy worker and makes the second CheckedChanged of a click pair return early.
            if (isInitializing || !radioButtonDomain.Enabled || !radioButtonLocal.Enabled)
                return;

            // Must be set before RunWorkerAsync because DoWork reads it on the worker thread.
            currentlyShowingDomain = radioButtonDomain.Checked;
            radioButtonLocal.Enabled = false;
            radioButtonDomain.Enabled = false;
            backgroundWorker.RunWorkerAsync();

            // Saves the choice so the next control created starts in the same mode.
            RDS_Knight_Common.GlobalSettings Settings = RDS_Knight_Common.GlobalSettings.Load();
            Settings.Values["Global"]["ShowDomainUsersAndGroupsByDefault"] = radioButtonDomain.Checked ? "yes" : "no";
            Settings.Save();
        }

        //local radio button changed
        private void radioButtonLocal_CheckedChanged(object sender, EventArgs e)
        {
            RadioChanged();
        }

        //domain radio button changed
        private void radioButtonDomain_CheckedChanged(object sender, EventArgs e)
        {
            RadioChanged();
        }

        //refresh local/domain radio buttons texts
        void RefreshLocalOrDomainTexts()
        {
            //domain groupbox/radiobutton
            radioButtonDomain.Text = showGroups ? string.Format(RDS_Knight_Common.Lang.Translate("Main", "DomainUsersAndGroups"), RDS_Knight_Common.UserOrGroup.GetDomainName()) : string.Format(RDS_Knight_Common.Lang.Translate("Main", "DomainUsers"), RDS_Knight_Common.UserOrGroup.GetDomainName());

            //local groupbox/radiobutton
            radioButtonLocal.Text = showGroups ? RDS_Knight_Common.Lang.Translate("Main", "LocalUsersAndGroups") : RDS_Knight_Common.Lang.Translate("Main", "LocalUsers");

            //show the correct groupbox text
            if (currentlyShowingDomain)
                groupBoxUsersAndGroups.Text = (showGroups ? RDS_Knight_Common.Lang.Translate("Main", "UsersAndGroups") : RDS_Knight_Common.Lang.Translate("Main", "Users")) + " - " + string.Format(RDS_Knight_Common.Lang.Translate("Main", "Domain"), RDS_Knight_Common.UserOrGroup.GetDomainName());
            else
                groupBoxUsersAndGroups.Text = (showGroups ? RDS_Knight_Common.Lang.Translate("Main", "UsersAndGroups") : RDS_Knight_Common.Lang.Translate("Main", "Users")) + " - " + RDS_Knight_Common.Lang.Translate("Main", "LocalComputer");
        }

        //backgorund thread
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Groups are left untouched when showGroups is false, so they stay empty and are never
            // drawn.
            if (currentlyShowingDomain)
            {
                Users = RDS_Knight_Common.UserOrGroup.GetAllDomainUsers();
                if (showGroups)
                    Groups = RDS_Knight_Common.UserOrGroup.GetAllDomainGroups();
            }
            else
            {
                Users = RDS_Knight_Common.UserOrGroup.GetAllLocalUsers();
                if (showGroups)
                    Groups = RDS_Knight_Common.UserOrGroup.GetAllLocalGroups();
            }
        }

        //backgorund thread finished
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // The lists could not be read: the error is told and no stale list stays under
                // the new title.
                Users = new List<RDS_Knight_Common.UserOrGroup>();
                Groups = new List<RDS_Knight_Common.UserOrGroup>();
                MessageBox.Show(e.Error.Message, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs on success and failure alike; the titles are refreshed after the tree so they
            // match the mode that was just loaded.
            RefreshUsersAndGroups();
            radioButtonLocal.Enabled = true;
            radioButtonDomain.Enabled = true;
            RefreshLocalOrDomainTexts();
        }

        //refresh users/groups list
        void RefreshUsersAndGroups()
        {
            treeViewUsersAndGroups.BeginUpdate();

            //users
            treeViewUsersAndGroups.Nodes.Clear();
            // The key and both image keys are given so the root keeps its icon when selected.
            treeViewUsersAndGroups.Nodes.Add("users", RDS_Knight_Common.Lang.Translate("Main", "Users"), "user", "user");
            treeViewUsersAndGroups.Nodes[0].ForeColor = Color.FromArgb( 6, 75, 115 );
            // ParentForm is used here, so the control has to be placed on a form before this runs.
            treeViewUsersAndGroups.Nodes[0].NodeFont = new Font(ParentForm.Font, FontStyle.Bold);

            foreach (RDS_Knight_Common.UserOrGroup user in Users)
            {
                TreeNode treeNode_User = new TreeNode(user.ShortName) { Tag = user, ImageKey = "user", SelectedImageKey = "user" };

                // The suffix and gray color mark the user; BeforeSelect later compares ForeColor
                // with WhitelistedColor to block selecting it.
                if (RDS_Knight_Common.GlobalSettings.IsUserWhitelisted(user.FullName))
                {
                    treeNode_User.Text = treeNode_User.Text + " " + RDS_Knight_Common.Lang.Translate("Main", "Whitelisted");
                    treeNode_User.ForeColor = WhitelistedColor;
                }

                // Bold means this user already has settings stored under settingsSection.
                if (user.HasSettings(settingsSection))
                    treeNode_User.NodeFont = new Font(treeViewUsersAndGroups.Font, FontStyle.Bold);

                treeViewUsersAndGroups.Nodes[0].Nodes.Add(treeNode_User);
            }

            //groups
            if (showGroups)
            {
                treeViewUsersAndGroups.Nodes.Add("groups", RDS_Knight_Common.Lang.Translate("Main", "Groups"), "group", "group");
                treeViewUsersAndGroups.Nodes[1].ForeColor = Color.FromArgb( 6, 75, 115 );
                treeViewUsersAndGroups.Nodes[1].NodeFont = new Font(ParentForm.Font, FontStyle.Bold);

                foreach (RDS_Knight_Common.UserOrGroup group in Groups)
                {
                    TreeNode treeNode_Group = new TreeNode(group.ShortName) { Tag = group, ImageKey = "group", SelectedImageKey = "group" };

                    // Groups are never checked against the whitelist, so they can always be
                    // selected.
                    if (group.HasSettings(settingsSection))
                        treeNode_Group.NodeFont = new Font(treeViewUsersAndGroups.Font, FontStyle.Bold);

                    treeViewUsersAndGroups.Nodes[1].Nodes.Add(treeNode_Group);
                }
            }

            treeViewUsersAndGroups.EndUpdate();
            treeViewUsersAndGroups.ExpandAll();
            // Selecting the Users root, whose Tag is null, makes SelectedItem return null until a
            // real entry is picked.
            treeViewUsersAndGroups.SelectedNode = treeViewUsersAndGroups.Nodes[0];
        }

        //checks not to select a node with the color gray
        private void treeViewUsersAndGroups_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Root nodes use their own blue color, so only whitelisted users match and are
            // refused.
            if (e.Node.ForeColor == WhitelistedColor)
                e.Cancel = true;
        }

        // Highlight the Item selected
        public void SetSelectedItemHightlight(bool isHighlighted)
        {
            FontStyle _isHighlighted = FontStyle.Regular;

            if (isHighlighted)
                _isHighlighted = FontStyle.Bold;
            
            // Assumes a node is selected; otherwise SelectedNode is null.
            treeViewUsersAndGroups.SelectedNode.NodeFont = new Font(treeViewUsersAndGroups.Font, _isHighlighted);
            // Setting the text again makes the tree lay out the label again, so it fits the new
            // font width.
            treeViewUsersAndGroups.SelectedNode.Text = treeViewUsersAndGroups.SelectedNode.Text;
        }


        public RDS_Knight_Common.UserOrGroup SelectedItem
        {
            get
            {
                // Root nodes have no Tag, so choosing one also yields null.
                if (treeViewUsersAndGroups.SelectedNode == null)
                    return null;

                return (RDS_Knight_Common.UserOrGroup) treeViewUsersAndGroups.SelectedNode.Tag;
            }
        }

        /// <summary>
        /// Forwards subscriptions straight to the inner tree, so handlers get the tree's own node
        /// event arguments.
        /// </summary>
        public event TreeViewEventHandler AfterSelect
        {
            add
            {
                treeViewUsersAndGroups.AfterSelect += value;
            }
            remove
            {
                treeViewUsersAndGroups.AfterSelect -= value;
            }
        }
    }
}
