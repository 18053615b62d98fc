using System;
using System.Windows.Forms;
using TwoFactor.Common;

namespace TwoFactor.Admin
{
    /// <summary>
    /// Lets the logged in user change how he will receive authentication codes
    /// during his 2FA sessions.
    /// </summary>
    /// <remarks>
    /// The user can choose to receive his codes by SMS and then
    /// specify his phone number to which the authentication codes
    /// will be sent to.
    /// </remarks>
    internal partial class UserForm : Form
    {
        /// <summary>
        /// Whether the user set is being edited in bulk.
        /// </summary>
        private bool isBulkEdit;

        /// <summary>
        /// Indicates whether the user wants to receive authentication codes
        /// by app (denoted as "App") or SMS (denoted as "SMS").
        /// </summary>
        internal string ReceiveBy { get; private set; } = "App";
        /// <summary>
        /// The user's phone number to which the SMS verification codes would be sent.
        /// </summary>
        internal string PhoneNumber { get; private set; } = "";

        /// <summary>
        /// Lets the logged in user change how he will receive authentication codes
        /// during his 2FA sessions.
        /// </summary>
        /// <remarks>
        /// The user can choose to receive his codes by SMS and then
        /// specify his phone number to which the authentication codes
        /// will be sent to.
        /// </remarks>
        /// <param name="receiveBy">
        /// <para>
        /// Indicates whether the user wants to receive authentication codes
        /// by app (denoted as "App") or SMS (denoted as "SMS").
        /// </para>
        /// </param>
        /// <param name="phoneNumber">
        /// The user's phone number to which the SMS verification codes would be sent.
        /// </param>
        /// <param name="isBulkEdit">
        /// Whether the user set is being edited in bulk, if so, then the
        /// according fields will be disabled. For example, the PhoneNumber
        /// field will be disabled because a user set should not have a
        /// single phone number when there could be multiple users in
        /// the set.
        /// </param>
        public UserForm(string receiveBy, string phoneNumber, bool isBulkEdit)
        {
            // The designer checks radioButtonApp before its CheckedChanged handler is attached, so
            // that default raises no event.
            InitializeComponent();
            ReceiveBy = receiveBy;
            PhoneNumber = phoneNumber;
            // This must be set before the radio buttons below. Checking radioButtonSms runs its
            // handler, which reads isBulkEdit to decide whether the phone box is enabled.
            this.isBulkEdit = isBulkEdit;
            // If receiveBy is neither "App" nor "SMS", both buttons end up unchecked and ReceiveBy
            // keeps the given string unchanged.
            radioButtonApp.Checked = "App".Equals(ReceiveBy);
            radioButtonSms.Checked = "SMS".Equals(ReceiveBy);
            // Assigning Text runs the TextChanged handler, so the box shows the number without
            // spaces. PhoneNumber keeps the given value until the dialog is accepted.
            textBoxPhoneNumber.Text = PhoneNumber;
            // This is needed for the "App" case: the radio handlers only run on a change, and the
            // designer leaves the box enabled.
            textBoxPhoneNumber.Enabled = radioButtonSms.Checked && !isBulkEdit;
            RefreshTextTranslations();
        }

        /// <summary>
        /// Updates the GUI texts to the current translation.
        /// </summary>
        private void RefreshTextTranslations()
        {
            Text = Lang.Translate("twofactor", "edituser");
            radioButtonApp.Text = Lang.Translate("twofactor", "useapp");
            radioButtonSms.Text = Lang.Translate("twofactor", "usesms");
            labelPhoneNumber.Text = Lang.Translate("twofactor", "smsphonenumber");
            labelPhoneNumberExample.Text = Lang.Translate("twofactor", "smsphonenumberexample");
            buttonEditUser.Text = Lang.Translate("twofactor", "edituser");
        }

        private void RadioButtonApp_CheckedChanged(
            object sender,
            EventArgs e
        )
        {
            if (radioButtonApp.Checked)
            {
                this.textBoxPhoneNumber.Enabled = false;
                // ReceiveBy follows the radio buttons at once, even if the dialog is later closed
                // without OK.
                ReceiveBy = "App";
            }
        }

        private void RadioButtonSms_CheckedChanged(
            object sender,
            EventArgs e
        )
        {
            if (radioButtonSms.Checked)
            {
                this.textBoxPhoneNumber.Enabled = !this.isBulkEdit;
                ReceiveBy = "SMS";
            }
        }

        private void TextBoxPhoneNumber_KeyPress(
            object sender,
            KeyPressEventArgs e
        )
        {
            // This swallows typed spaces. Pasted text does not pass through KeyPress, so
            // TextChanged strips those spaces instead.
            e.Handled = e.KeyChar == ' ';
        }

        private void TextBoxPhoneNumber_TextChanged(
            object sender,
            EventArgs e
        )
        {
            // The check stops the recursion: the assignment raises TextChanged again, and the
            // second pass finds no space.
            if (textBoxPhoneNumber.Text.Contains(" "))
            {
                textBoxPhoneNumber.Text = textBoxPhoneNumber.Text.Replace(" ", "");
            }
        }

        /// <summary>
        /// Validates the entered phone number as an international phone number
        /// and, if it is valid or empty, accepts the dialog.
        /// </summary>
        private void ButtonEditUser_Click(
            object sender,
            EventArgs e
        )
        {
            // An empty number is accepted even when SMS is chosen. The box is checked even while
            // disabled, as in bulk edit, so a preset number must still be valid.
            if (
                !string.IsNullOrEmpty(textBoxPhoneNumber.Text) 
                && !TwilioConfiguration.IsValidInternationalPhoneNumber(textBoxPhoneNumber.Text)
            )
            {
                MessageBox.Show(
                    Lang.Translate("twofactor", "phonenumberisinvalid"),
                    Lang.Translate("twofactor", "unabletosave"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                // DialogResult stays unset, so the dialog remains open for correction.
                textBoxPhoneNumber.Focus();
            }
            else
            {
                PhoneNumber = textBoxPhoneNumber.Text;
                // Setting DialogResult closes the modal dialog with OK.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
