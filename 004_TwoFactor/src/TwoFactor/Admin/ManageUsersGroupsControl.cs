/*
 * Provides an administration panel where an administrator manages two-factor members, which are
 * users and groups. From it they add members through a directory object picker, edit how each user
 * receives codes, reset or remove secrets, and send a test SMS. The constructor loads all members,
 * the Twilio configuration, the issuer and the digit count once. Every handler then works on the
 * shared members list and on the ListViewItems whose Tag holds those same TwoFactorMember objects.
 * Add and remove rebuild the whole list through RefreshList, while edit and reset patch the
 * affected rows' subitems in place. Button availability is recomputed from the selection after
 * each rebuild and each selection change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TwoFactor.Common;
using Tulpep.ActiveDirectoryObjectPicker;
using TFAuth = TwoFactor.Common.TwoFactor;

namespace TwoFactor.Admin
{
    /// <summary>
    /// Holds the members list and the settings read at construction; the Password constant is
    /// passed to every Twilio configuration and secret lookup or write in this class.
    /// </summary>
    internal class ManageUsersGroupsControl : AbstractControl
    {
        //constants
        private const string Password = "PLACEHOLDER_PASSWORD";

        //fields
        List<TwoFactorMember> members = new List<TwoFactorMember>();
        /// <summary>
        /// Assigned only in the constructor; CanSendSms reads its validity flags, and
        /// ButtonSendSms_Click uses it for the message template and the send call.
        /// </summary>
        TwilioConfiguration twilio;
        /// <summary>
        /// issuer and digits start from defaults and are replaced by the stored settings in the
        /// constructor. Both are passed to TwoFactorAuth when a secret or code is made, and issuer
        /// also fills the %ISSUER% tag of the SMS.
        /// </summary>
        string issuer = TwoFactorSettings.DefaultIssuer;
        int digits = 6;

        //designer fields
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        /// <summary>
        /// Each row's Tag is the TwoFactorMember it shows. Subitems 1 to 3 hold activated, receive
        /// method and phone number, and only user rows have them.
        /// </summary>
        private ListView listViewUsersGroups;
        /// <summary>
        /// Image order must match GetImageIndex: 0 is a group, 1 an unactivated user, 2 an
        /// activated user.
        /// </summary>
        private ImageList imageListUsersGroups;
        private FlowLayoutPanel flowLayoutPanelMenu;
        private Button buttonAdd;
        private Button buttonRemove;
        private ColumnHeader columnHeaderDomainName;
        private Button buttonEdit;
        private Button buttonResetSecret;
        private ColumnHeader columnHeaderActivated;
        private ColumnHeader columnHeaderReceiveMethod;
        private ColumnHeader columnHeaderPhoneNumber;
        private Button buttonSendSms;

        //control methods
        internal ManageUsersGroupsControl()
        {
            //initializes base components and translates text
            InitializeComponent();
            // Translate must run after InitializeComponent because it writes to the buttons, the
            // columns and the two list groups that InitializeComponent creates.
            Translate();


            //retrieves existing members
            members = TwoFactorMember.GetAll();

            //retrieves twilio configuration
            TwoFactorSettings settings = new TwoFactorSettings();
            // Read once here, so later changes to the stored Twilio settings are not seen until
            // the control is created again.
            twilio = settings.GetTwilioConfiguration(Password);

            //retrieves issuer and digits settings
            issuer = settings.GetIssuer();
            digits = settings.GetDigits();

            //refreshes list
            RefreshList();
        }
        /// <summary>
        /// Replaces the designer texts with translated ones; Groups[0] and Groups[1] are the users
        /// and groups groups, in the order InitializeComponent adds them.
        /// </summary>
        private void Translate()
        {
            buttonAdd.Text = Lang.Translate("twofactor", "add");
            buttonEdit.Text = Lang.Translate("twofactor", "edit");
            buttonResetSecret.Text = Lang.Translate("twofactor", "resetbutton");
            buttonRemove.Text = Lang.Translate("twofactor", "remove");
            buttonSendSms.Text = Lang.Translate("twofactor", "sendsms");
            columnHeaderDomainName.Text = Lang.Translate("twofactor", "domainname");
            columnHeaderActivated.Text = Lang.Translate("twofactor", "activated");
            columnHeaderReceiveMethod.Text = Lang.Translate("twofactor", "receivecodeby");
            columnHeaderPhoneNumber.Text = Lang.Translate("twofactor", "phonenumber");
            listViewUsersGroups.Groups[0].Header = Lang.Translate("twofactor", "users");
            listViewUsersGroups.Groups[1].Header = Lang.Translate("twofactor", "groups");
        }

        /// <summary>
        /// Rebuilds every row from members between BeginUpdate and EndUpdate so the list redraws
        /// once. It then re-evaluates the buttons, since clearing the items also clears the
        /// selection.
        /// </summary>
        private void RefreshList()
        {
            listViewUsersGroups.BeginUpdate();
            listViewUsersGroups.Items.Clear();
            foreach (TwoFactorMember member in members)
            {
                // Tag keeps the member object that the handlers later read and modify; Name is set
                // to the domain name.
                ListViewItem item = new ListViewItem(member.DomainName)
                {
                    Name = member.DomainName,
                    Tag = member,
                    ImageIndex = GetImageIndex(member),
                    Group = listViewUsersGroups.Groups[GetGroupIndex(member.Type)]
                };

                // Group rows get no subitems, which is why the edit and reset handlers only touch
                // SubItems[1] to SubItems[3] for users.
                if (member.IsUser)
                {
                    string access = member.IsActivated ? Lang.Translate("SettingsDefs", "yes") : Lang.Translate("SettingsDefs", "no");
                    item.SubItems.Add(access);
                    item.SubItems.Add(member.ReceiveBy);
                    item.SubItems.Add(member.PhoneNumber);
                }

                listViewUsersGroups.Items.Add(item);
            }
            listViewUsersGroups.EndUpdate();
            RefreshButtonsStates();
        }

        private void ListViewUsersGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshButtonsStates();
        }

        /// <summary>
        /// With an empty list the list itself is disabled as well. With items but no selection, all
        /// four action buttons are off. Otherwise Remove is always on and the others follow the
        /// Can* checks.
        /// </summary>
        private void RefreshButtonsStates()
        {
            if (listViewUsersGroups.Items.Count > 0)
            {
                listViewUsersGroups.Enabled = true;
                if (listViewUsersGroups.SelectedItems.Count > 0)
                {
                    buttonEdit.Enabled = CanEdit();
                    buttonResetSecret.Enabled = CanReset();
                    buttonRemove.Enabled = true;
                    buttonSendSms.Enabled = CanSendSms();
                }
                else
                {
                    buttonEdit.Enabled = false;
                    buttonResetSecret.Enabled = false;
                    buttonRemove.Enabled = false;
                    buttonSendSms.Enabled = false;
                }
            }
            else
            {
                listViewUsersGroups.Enabled = false;
                buttonEdit.Enabled = false;
                buttonResetSecret.Enabled = false;
                buttonRemove.Enabled = false;
                buttonSendSms.Enabled = false;
            }
        }

        /// <summary>
        /// Lets the administrator pick any number of users and groups, builds a domain-qualified
        /// lowercase name for each, and adds the new ones as enabled members before rebuilding the
        /// list.
        /// </summary>
        private void ButtonAddUserOrGroup_Click(object sender, EventArgs e)
        {
            //checks if the current user is logged on with a local account
            Locations location = Environment.UserDomainName == Environment.MachineName ? Locations.LocalComputer : Locations.JoinedDomain;

            //creates locations and user object picker
            DirectoryObjectPickerDialog picker = new DirectoryObjectPickerDialog()
            {
                AllowedObjectTypes = ObjectTypes.Users | ObjectTypes.Groups | ObjectTypes.BuiltInGroups,
                DefaultObjectTypes = ObjectTypes.Users | ObjectTypes.Groups | ObjectTypes.BuiltInGroups,
                AllowedLocations = Locations.All,
                DefaultLocations = location,
                MultiSelect = true,
                ShowAdvancedView = true,
                AttributesToFetch = new List<string>(new string[]
                {
                    //logon name
                    "sAMAccountName",

                    //phone number field
                    "mobile"
                })
            };

            //actions to perform after picker closed
            if (picker.ShowDialog() == DialogResult.OK)
            {
                // FetchedAttributes follows the AttributesToFetch order: index 0 is sAMAccountName
                // and index 1 is mobile.
                foreach (DirectoryObject selectedItem in picker.SelectedObjects)
                {
                    //retrieves domain name
                    string domainName = "";
                    // When no logon name was fetched, the machine name is the prefix; for example,
                    // a picked account "Admin" on machine pc1 becomes "PC1\admin".
                    if (selectedItem.FetchedAttributes[0] == null)
                    {
                        domainName = Environment.MachineName.ToUpperInvariant() + "\\" + selectedItem.Name.ToLowerInvariant();
                    }
                    else
                    {
                        // Otherwise the logon name goes under the current user's domain; for
                        // example, "Operator" in domain lab gives "LAB\operator".
                        domainName = Environment.UserDomainName.ToUpperInvariant() + "\\" + ((string)(selectedItem.FetchedAttributes[0])).ToLowerInvariant();
                    }

                    //ensures member does not already exist
                    if (members.Exists(m => m.DomainName.Equals(domainName)))
                    {
                        // Duplicates are skipped silently. The comparison is ordinal and
                        // case-sensitive, so it depends on the upper and lower case normalisation
                        // above.
                        continue;
                    }

                    //retrieved type
                    string schemaClassName = selectedItem.SchemaClassName.ToLowerInvariant();
                    // Any schema class other than user, including built-in groups, is stored as a
                    // group.
                    string type = "user".Equals(schemaClassName) ? "user" : "group";

                    //creates member
                    TwoFactorMember member = new TwoFactorMember(domainName, type, "no", "App", "");
                    member.Enable();

                    //retrieves phone number attribute
                    string phoneNumber = (string)(selectedItem.FetchedAttributes[1]);
                    // A user keeps the directory mobile number only when it passes the
                    // international format check. The channel is still App, so the number is only
                    // stored for later SMS use.
                    if (member.IsUser && !String.IsNullOrEmpty(phoneNumber) && TwilioConfiguration.IsValidInternationalPhoneNumber(phoneNumber))
                    {
                        member.SetChannel("App", phoneNumber);
                    }

                    //adds to existing members list
                    members.Add(member);
                }

                //refreshes list
                RefreshList();
            }
        }

        /// <summary>
        /// Opens UserForm with the current channel and number of a single selection, or defaults
        /// for several. On OK it applies the result to every selected user and activates or resets
        /// them as the new channel requires.
        /// </summary>
        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            //ensures we have a selection
            if (listViewUsersGroups.SelectedItems.Count == 0)
            {
                return;
            }

            //checks selection type
            bool multiple = listViewUsersGroups.SelectedItems.Count > 1;
            string receiveBy = "App";
            string phoneNumber = "";
            // With several rows selected the form starts at App with no number, since there is no
            // single value to show.
            if (listViewUsersGroups.SelectedItems.Count == 1)
            {
                if (listViewUsersGroups.SelectedItems[0].Tag is TwoFactorMember member)
                {
                    receiveBy = member.ReceiveBy;
                    phoneNumber = member.PhoneNumber;
                }
            }

            //opens user form
            UserForm form = new UserForm(receiveBy, phoneNumber, multiple);
            form.ShowDialog();

            //checks if the user form was closed by the save button
            if (form.DialogResult == DialogResult.OK)
            {
                // One secret store serves the whole loop for looking up existing keys before
                // activation.
                TwoFactorSecrets secrets = new TwoFactorSecrets();

                //iterates through selected items
                foreach (ListViewItem selectedItem in listViewUsersGroups.SelectedItems)
                {
                    //retrieves and casts member
                    if (selectedItem.Tag is TwoFactorMember member)
                    {
                        // Groups in a mixed selection are skipped here; CanEdit keeps the button
                        // disabled while any group is selected.
                        if (member.IsUser)
                        {
                            //copies previous values
                            string oldReceiveBy = member.ReceiveBy;

                            //retrieves new values
                            string newReceiveBy = form.ReceiveBy;
                            string newPhoneNumber = form.PhoneNumber;
                            // In multi-edit only the channel is applied; each user keeps its own
                            // phone number.
                            if (multiple)
                            {
                                newPhoneNumber = member.PhoneNumber;
                            }

                            //makes sure the phone number is valid
                            if (!TwilioConfiguration.IsValidInternationalPhoneNumber(newPhoneNumber))
                            {
                                // An invalid or empty number is cleared rather than stored, which
                                // also makes an SMS channel fall into the reset branch below for
                                // an activated user.
                                newPhoneNumber = "";
                            }

                            //sets member to new values
                            member.SetChannel(newReceiveBy, newPhoneNumber);

                            //updates list item
                            selectedItem.SubItems[2].Text = newReceiveBy;
                            // Subitem indexes follow the columns: 1 is activated, 2 is receive
                            // method, 3 is phone number.
                            selectedItem.SubItems[3].Text = newPhoneNumber;

                            //activates users setting to SMS if the previous configuration corresponded to an unactivated user
                            if (!member.IsActivated && member.ReceiveCodeBySMS && TwilioConfiguration.IsValidInternationalPhoneNumber(member.PhoneNumber))
                            {
                                //retrieves or creates and stores secret key
                                if (!secrets.TryGetSecret(member.DomainName, Password, out string secretKey))
                                {
                                    // A secret is created and saved only when none is stored, so a
                                    // stored secret is reused on reactivation.
                                    secretKey = new TFAuth.TwoFactorAuth(issuer, digits).CreateSecret(160);
                                    member.SetSecret(Password, secretKey);
                                }

                                //activates member
                                member.Activate();
                                selectedItem.SubItems[1].Text = Lang.Translate("SettingsDefs", "yes");
                            }

                            //resets secre if already activated if the new settings do not indicate receiving a code by SMS
                            if (member.IsActivated)
                            {
                                // This block runs after the activation block, so a user just
                                // activated for SMS with a valid number is not reset here. A reset
                                // happens when the method changed to something other than SMS, or
                                // when codes go by SMS to an invalid number.
                                if ((!member.ReceiveCodeBySMS && !member.ReceiveBy.Equals(oldReceiveBy)) || (member.ReceiveCodeBySMS && !TwilioConfiguration.IsValidInternationalPhoneNumber(member.PhoneNumber)))
                                {
                                    //resets secret
                                    member.ResetSecret();
                                    selectedItem.SubItems[1].Text = Lang.Translate("SettingsDefs", "no");
                                }
                            }

                            //updates existing members list
                            int index = members.FindIndex(m => m.DomainName.Equals(member.DomainName));
                            if (index >= 0)
                            {
                                // The member found here is the same object the row's Tag holds,
                                // because RefreshList builds each Tag from the members list.
                                members[index] = member;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, each selected user loses its secret and goes back to App with no
        /// number. The rows are updated in place instead of rebuilding the list.
        /// </summary>
        private void ButtonResetSecret_Click(object sender, EventArgs e)
        {
            //ensures we have a selection
            if (listViewUsersGroups.SelectedItems.Count == 0)
            {
                return;
            }

            //prompts user to confirm
            if (DialogResult.Yes == MessageBox.Show(Lang.Translate("twofactor", "resetprompt"),
                                                        Lang.Translate("twofactor", "resetpromptcaption"),
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning))
            {
                //iterates through selected items
                foreach (ListViewItem selectedItem in listViewUsersGroups.SelectedItems)
                {
                    //retrieves and casts member
                    if (selectedItem.Tag is TwoFactorMember member)
                    {
                        // Groups are skipped; CanReset disables the button for groups and for
                        // unactivated users.
                        if (member.IsUser)
                        {
                            //removes secret, resets member channel and updates list
                            member.ResetSecret();
                            member.SetChannel("App", "");
                            selectedItem.SubItems[1].Text = Lang.Translate("SettingsDefs", "no");
                            selectedItem.SubItems[2].Text = "App";
                            selectedItem.SubItems[3].Text = "";

                            //updates existing members list
                            int index = members.FindIndex(m => m.DomainName.Equals(member.DomainName));
                            if (index >= 0)
                            {
                                members[index] = member;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the secret of each selected user and the stored data of every selected member,
        /// then rebuilds the list. Removing from members inside the loop does not disturb
        /// SelectedItems, because the rows are only cleared by RefreshList afterwards.
        /// </summary>
        private void ButtonRemoveUserOrGroup_Click(object sender, EventArgs e)
        {
            //ensures we have a selection
            if (listViewUsersGroups.SelectedItems.Count == 0)
            {
                return;
            }

            //prompts user to confirm
            if (DialogResult.Yes == MessageBox.Show(Lang.Translate("twofactor", "removeprompt"),
                                                        Lang.Translate("twofactor", "removepromptcaption"),
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning))
            {
                //iterates through selected items
                foreach (ListViewItem selectedItem in listViewUsersGroups.SelectedItems)
                {
                    //retrieves and casts object
                    if (selectedItem.Tag is TwoFactorMember member)
                    {
                        //removes secret if present
                        if (member.IsUser)
                        {
                            member.RemoveSecret();
                        }

                        //removes searialized data
                        member.Remove();

                        //removes member from list
                        members.Remove(member);
                    }
                }

                //refreshes list
                RefreshList();
            }
        }

        /// <summary>
        /// Sends a test SMS to the one selected member. When a secret is stored, the member's
        /// current code fills the template.
        /// </summary>
        private void ButtonSendSms_Click(object sender, EventArgs e)
        {
            //ensures we have a selection
            if (listViewUsersGroups.SelectedItems.Count != 1)
            {
                return;
            }

            //ensures the selection is a member
            if (listViewUsersGroups.SelectedItems[0].Tag is TwoFactorMember member)
            {
                //ensures the phone number is valid
                if (!TwilioConfiguration.IsValidInternationalPhoneNumber(member.PhoneNumber))
                {
                    // CanSendSms only checks that a number is present, so the international format
                    // is enforced here, with a warning.
                    MessageBox.Show(Lang.Translate("twofactor", "phonenumberisinvalid"),
                                    Lang.Translate("twofactor", "sendsms"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }

                //tries to create a one-time password to replace message template tag
                string code = "[CODE]";
                if (new TwoFactorSecrets().TryGetSecret(member.DomainName, Password, out string secretKey))
                {
                    code = new TFAuth.TwoFactorAuth(issuer, digits).GetCode(secretKey);
                }
                //replaces one-time password and issuer tags
                string messageBody = twilio.MessageTemplate.Replace("%CODE%", code).Replace("%ISSUER%", issuer);

                //tries to send sms
                if (TwilioMessage.TrySendSms(twilio, member.PhoneNumber, messageBody, out string log))
                {
                    MessageBox.Show(Lang.Translate("twofactor", "smssentsuccess").Replace("%PHONENUMBER%", member.PhoneNumber),
                                    Lang.Translate("twofactor", "sendsms"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
                else
                {
                    // On failure, the send log replaces %ERROR% after two line breaks so it shows
                    // as a separate block.
                    MessageBox.Show(Lang.Translate("twofactor", "smssentfailure").Replace("%PHONENUMBER%", member.PhoneNumber).Replace("%ERROR%", "\n\n" + log),
                                    Lang.Translate("twofactor", "sendsms"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        //helper methods
        private bool CanEdit()
        {
            //groups cannot be edited
            foreach (ListViewItem selectedItem in listViewUsersGroups.SelectedItems)
            {
                // Returns false as soon as any selected row is a group; rows without a member Tag
                // are ignored.
                if (selectedItem.Tag is TwoFactorMember member)
                {
                    if (member.IsGroup)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reset is offered only when every selected row is an activated user; any group or
        /// unactivated user returns false.
        /// </summary>
        private bool CanReset()
        {
            //groups and non-activated users cannot reset
            foreach (ListViewItem selectedItem in listViewUsersGroups.SelectedItems)
            {
                if (selectedItem.Tag is TwoFactorMember member)
                {
                    if (member.IsGroup || !member.IsActivated)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Requires exactly one selected user with a non-empty number, and a Twilio account ID,
        /// auth token and sender number that all pass their checks.
        /// </summary>
        private bool CanSendSms()
        {
            //only single users with a valid phone number can receive an SMS (only one item can be selected)
            if (listViewUsersGroups.SelectedItems.Count == 1)
            {
                if (listViewUsersGroups.SelectedItems[0].Tag is TwoFactorMember member)
                {
                    if (member.IsUser && !String.IsNullOrEmpty(member.PhoneNumber) && twilio.IsValidAccountId && twilio.IsValidAuthToken && twilio.IsValidPhoneNumber)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Shows a warning and returns false when the given check failed; otherwise returns true
        /// without a message.
        /// </summary>
        private bool ValidateTwilioAccountId(bool isValidAccountId)
        {
            if (!isValidAccountId)
            {
                MessageBox.Show(Lang.Translate("twofactor", "accountidisinvalid"),
                                Lang.Translate("twofactor", "sendsms"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        private bool ValidateTwilioAuthToken(bool isValidAuthToken)
        {
            if (!isValidAuthToken)
            {
                MessageBox.Show(Lang.Translate("twofactor", "authtokenisinvalid"),
                                Lang.Translate("twofactor", "sendsms"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private bool ValidateTwilioPhoneNumber(bool isValidPhoneNumber)
        {
            if (!isValidPhoneNumber)
            {
                MessageBox.Show(Lang.Translate("twofactor", "phonenumberisinvalid"),
                                Lang.Translate("twofactor", "sendsms"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Groups map to 0 and unactivated users to 1. Activated users reach the return after the
        /// switch and get 2, while any other type throws, which aborts RefreshList.
        /// </summary>
        private int GetImageIndex(TwoFactorMember member)
        {
            //needs to match the order of the image list
            switch (member.Type)
            {
                case "user":
                    if (!member.IsActivated)
                    {
                        return 1;
                    }
                    break;

                case "group":
                    return 0;

                default:
                    throw new Exception("Failed to find image index for member: " + member);
            }

            return 2;
        }

        /// <summary>
        /// Only "group" goes to the second list group; every other type lands in the users group.
        /// </summary>
        private int GetGroupIndex(string type)
        {
            //needs to have the same number and order as the listview's groups
            switch (type)
            {
                case "group":
                    return 1;

                default:
                    return 0;
            }
        }

        //form methods
        protected override void Dispose(bool disposing)
        {
            // components owns the image list, so disposing it also releases the images.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            //calls base method
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a 57-pixel button row, a 10-pixel spacer row and a list that fills the rest. The
        /// users group is added before the groups group, which Translate and GetGroupIndex rely on.
        /// The list sorts rows ascending by their domain name text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ListViewGroup listViewGroupUsers = new ListViewGroup("Users", HorizontalAlignment.Left);
            ListViewGroup listViewGroupGroups = new ListViewGroup("Groups", HorizontalAlignment.Left);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ManageUsersGroupsControl));
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.flowLayoutPanelMenu = new FlowLayoutPanel();
            this.buttonAdd = new Button();
            this.buttonEdit = new Button();
            this.buttonResetSecret = new Button();
            this.buttonRemove = new Button();
            this.buttonSendSms = new Button();
            this.listViewUsersGroups = new ListView();
            this.columnHeaderDomainName = new ColumnHeader();
            this.columnHeaderActivated = new ColumnHeader();
            this.columnHeaderReceiveMethod = new ColumnHeader();
            this.columnHeaderPhoneNumber = new ColumnHeader();
            this.imageListUsersGroups = new ImageList(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.flowLayoutPanelMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanelMain
            //
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelMenu, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.listViewUsersGroups, 0, 2);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 57F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(806, 554);
            this.tableLayoutPanelMain.TabIndex = 1;
            //
            // flowLayoutPanelMenu
            //
            this.flowLayoutPanelMenu.Controls.Add(this.buttonAdd);
            this.flowLayoutPanelMenu.Controls.Add(this.buttonEdit);
            this.flowLayoutPanelMenu.Controls.Add(this.buttonResetSecret);
            this.flowLayoutPanelMenu.Controls.Add(this.buttonRemove);
            this.flowLayoutPanelMenu.Controls.Add(this.buttonSendSms);
            this.flowLayoutPanelMenu.Dock = DockStyle.Fill;
            this.flowLayoutPanelMenu.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelMenu.Name = "flowLayoutPanelMenu";
            this.flowLayoutPanelMenu.Size = new System.Drawing.Size(800, 51);
            this.flowLayoutPanelMenu.TabIndex = 1;
            //
            // buttonAdd
            //
            this.buttonAdd.BackColor = System.Drawing.Color.White;
            this.buttonAdd.Cursor = Cursors.Hand;
            this.buttonAdd.FlatAppearance.BorderSize = 0;
            this.buttonAdd.FlatStyle = FlatStyle.Flat;
            this.buttonAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Image = Properties.Resources.add;
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.Location = new System.Drawing.Point(3, 3);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(125, 45);
            this.buttonAdd.TabIndex = 6;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new EventHandler(this.ButtonAddUserOrGroup_Click);
            //
            // buttonEdit
            //
            this.buttonEdit.BackColor = System.Drawing.Color.White;
            this.buttonEdit.Cursor = Cursors.Hand;
            this.buttonEdit.FlatAppearance.BorderSize = 0;
            this.buttonEdit.FlatStyle = FlatStyle.Flat;
            this.buttonEdit.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEdit.Image = Properties.Resources.edit;
            this.buttonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEdit.Location = new System.Drawing.Point(134, 3);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(125, 45);
            this.buttonEdit.TabIndex = 7;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonEdit.UseVisualStyleBackColor = false;
            this.buttonEdit.Click += new EventHandler(this.ButtonEdit_Click);
            //
            // buttonResetSecret
            //
            this.buttonResetSecret.BackColor = System.Drawing.Color.White;
            this.buttonResetSecret.Cursor = Cursors.Hand;
            this.buttonResetSecret.FlatAppearance.BorderSize = 0;
            this.buttonResetSecret.FlatStyle = FlatStyle.Flat;
            this.buttonResetSecret.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetSecret.Image = Properties.Resources.reset;
            this.buttonResetSecret.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonResetSecret.Location = new System.Drawing.Point(265, 3);
            this.buttonResetSecret.Name = "buttonResetSecret";
            this.buttonResetSecret.Size = new System.Drawing.Size(125, 45);
            this.buttonResetSecret.TabIndex = 8;
            this.buttonResetSecret.Text = "Reset";
            this.buttonResetSecret.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonResetSecret.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonResetSecret.UseVisualStyleBackColor = false;
            this.buttonResetSecret.Click += new EventHandler(this.ButtonResetSecret_Click);
            //
            // buttonRemove
            //
            this.buttonRemove.BackColor = System.Drawing.Color.White;
            this.buttonRemove.Cursor = Cursors.Hand;
            this.buttonRemove.FlatAppearance.BorderSize = 0;
            this.buttonRemove.FlatStyle = FlatStyle.Flat;
            this.buttonRemove.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.Image = Properties.Resources.remove;
            this.buttonRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRemove.Location = new System.Drawing.Point(396, 3);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(125, 45);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRemove.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonRemove.UseVisualStyleBackColor = false;
            this.buttonRemove.Click += new EventHandler(this.ButtonRemoveUserOrGroup_Click);
            //
            // buttonSendSms
            //
            this.buttonSendSms.BackColor = System.Drawing.Color.White;
            this.buttonSendSms.Cursor = Cursors.Hand;
            this.buttonSendSms.FlatAppearance.BorderSize = 0;
            this.buttonSendSms.FlatStyle = FlatStyle.Flat;
            this.buttonSendSms.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSendSms.Image = Properties.Resources.sms;
            this.buttonSendSms.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSendSms.Location = new System.Drawing.Point(527, 3);
            this.buttonSendSms.Name = "buttonSendSms";
            this.buttonSendSms.Size = new System.Drawing.Size(125, 45);
            this.buttonSendSms.TabIndex = 9;
            this.buttonSendSms.Text = "Send SMS";
            this.buttonSendSms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSendSms.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonSendSms.UseVisualStyleBackColor = false;
            this.buttonSendSms.Click += new EventHandler(this.ButtonSendSms_Click);
            //
            // listViewUsersGroups
            //
            this.listViewUsersGroups.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listViewUsersGroups.BorderStyle = BorderStyle.None;
            this.listViewUsersGroups.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderDomainName,
            this.columnHeaderActivated,
            this.columnHeaderReceiveMethod,
            this.columnHeaderPhoneNumber});
            this.listViewUsersGroups.Dock = DockStyle.Fill;
            this.listViewUsersGroups.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUsersGroups.FullRowSelect = true;
            listViewGroupUsers.Header = "Users";
            listViewGroupUsers.Name = "listViewGroupUsers";
            listViewGroupGroups.Header = "Groups";
            listViewGroupGroups.Name = "listViewGroupGroups";
            this.listViewUsersGroups.Groups.AddRange(new ListViewGroup[] {
            listViewGroupUsers,
            listViewGroupGroups});
            this.listViewUsersGroups.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewUsersGroups.HideSelection = false;
            this.listViewUsersGroups.Location = new System.Drawing.Point(20, 72);
            this.listViewUsersGroups.Margin = new Padding(20, 5, 20, 5);
            this.listViewUsersGroups.Name = "listViewUsersGroups";
            this.listViewUsersGroups.Size = new System.Drawing.Size(766, 477);
            this.listViewUsersGroups.SmallImageList = this.imageListUsersGroups;
            this.listViewUsersGroups.Sorting = SortOrder.Ascending;
            this.listViewUsersGroups.TabIndex = 7;
            this.listViewUsersGroups.UseCompatibleStateImageBehavior = false;
            this.listViewUsersGroups.View = View.Details;
            this.listViewUsersGroups.SelectedIndexChanged += new EventHandler(this.ListViewUsersGroups_SelectedIndexChanged);
            //
            // columnHeaderDomainName
            //
            this.columnHeaderDomainName.Text = "Domain Name";
            this.columnHeaderDomainName.Width = 250;
            //
            // columnHeaderActivated
            //
            this.columnHeaderActivated.Text = "Activated";
            this.columnHeaderActivated.Width = 80;
            //
            // columnHeaderReceiveMethod
            //
            this.columnHeaderReceiveMethod.Text = "Receive Method";
            this.columnHeaderReceiveMethod.Width = 150;
            //
            // columnHeaderPhoneNumber
            //
            this.columnHeaderPhoneNumber.Text = "Phone Number";
            this.columnHeaderPhoneNumber.Width = 250;
            //
            // imageListUsersGroups
            //
            this.imageListUsersGroups.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListUsersGroups.ImageStream")));
            this.imageListUsersGroups.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListUsersGroups.Images.SetKeyName(0, "group.ico");
            this.imageListUsersGroups.Images.SetKeyName(1, "user.ico");
            this.imageListUsersGroups.Images.SetKeyName(2, "user_activated.ico");
            //
            // ManageUsersGroupsControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ManageUsersGroupsControl";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.flowLayoutPanelMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
