/*
 * Contract for a list control exposing its selected UserOrGroup, a highlight toggle, and a
 * tree-view selection event.
 */
using System;
using System.Windows.Forms;
using RDS_Knight_Common;

namespace RDS_Knight
{
    public interface IUsersAndGroupsListControl
    {
        UserOrGroup SelectedItem { get; }

        void SetSelectedItemHightlight(Boolean isHighlighted);

        event TreeViewEventHandler AfterSelect;

    }
}
