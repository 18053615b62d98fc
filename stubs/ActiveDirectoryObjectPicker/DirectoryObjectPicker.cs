// Stand-in for Tulpep.ActiveDirectoryObjectPicker, the Windows dialog that picks users and
// groups from the computer or the domain: only the members this project calls. A small dialog
// where the user types an account name and picks user or group; it fetches no directory
// attributes, as for a local account.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Tulpep.ActiveDirectoryObjectPicker
{
    [Flags]
    public enum ObjectTypes
    {
        None = 0,
        Users = 1,
        Groups = 2,
        BuiltInGroups = 4
    }

    [Flags]
    public enum Locations
    {
        None = 0,
        LocalComputer = 1,
        JoinedDomain = 2,
        All = LocalComputer | JoinedDomain
    }

    public class DirectoryObject
    {
        public string Name { get; private set; }

        /// <summary>
        /// "user" or "group".
        /// </summary>
        public string SchemaClassName { get; private set; }

        /// <summary>
        /// One entry per attribute asked for, in that order; null when the object has none.
        /// </summary>
        public object[] FetchedAttributes { get; private set; }

        internal DirectoryObject(string name, string schemaClassName, int attributeCount)
        {
            Name = name;
            SchemaClassName = schemaClassName;
            FetchedAttributes = new object[attributeCount];
        }
    }

    public class DirectoryObjectPickerDialog
    {
        public ObjectTypes AllowedObjectTypes { get; set; }

        public ObjectTypes DefaultObjectTypes { get; set; }

        public Locations AllowedLocations { get; set; }

        public Locations DefaultLocations { get; set; }

        public bool MultiSelect { get; set; }

        public bool ShowAdvancedView { get; set; }

        public List<string> AttributesToFetch { get; set; } = new List<string>();

        public DirectoryObject[] SelectedObjects { get; private set; } = new DirectoryObject[0];

        public DialogResult ShowDialog()
        {
            using (var form = new Form { Text = "Select Users or Groups", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 130), MaximizeBox = false, MinimizeBox = false })
            {
                var name = new TextBox { Name = "textBoxName", Location = new Point(12, 32), Width = 336 };
                var user = new RadioButton { Name = "radioButtonUser", Text = "User", Location = new Point(12, 62), Checked = (DefaultObjectTypes & ObjectTypes.Users) != 0 };
                var group = new RadioButton { Name = "radioButtonGroup", Text = "Group", Location = new Point(120, 62), Checked = (DefaultObjectTypes & ObjectTypes.Users) == 0 };
                var ok = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 95) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 95) };
                form.Controls.AddRange(new Control[] { new Label { Text = "Enter the object name:", Location = new Point(12, 12), AutoSize = true }, name, user, group, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK && name.Text.Trim().Length > 0)
                {
                    SelectedObjects = new[] { new DirectoryObject(name.Text.Trim(), user.Checked ? "user" : "group", AttributesToFetch.Count) };
                    return DialogResult.OK;
                }
                SelectedObjects = new DirectoryObject[0];
                return DialogResult.Cancel;
            }
        }
    }
}
