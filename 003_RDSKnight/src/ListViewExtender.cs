using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RDS_Knight
{
    /// <summary>
    /// The item and sub-item under the mouse in a column of a list view.
    /// </summary>
    public class ListViewColumnMouseEventArgs : MouseEventArgs
    {
        public ListViewItem Item { get; private set; }

        public ListViewItem.ListViewSubItem SubItem { get; private set; }

        public ListViewColumnMouseEventArgs(MouseEventArgs e, ListViewItem item, ListViewItem.ListViewSubItem subItem)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Item = item;
            SubItem = subItem;
        }
    }

    /// <summary>
    /// A column of a details list view whose cells show an image that can be clicked.
    /// </summary>
    public class ListViewButtonColumn
    {
        public int ColumnIndex { get; private set; }

        public Image Image { get; private set; }

        /// <summary>
        /// Whether the user may not resize the column.
        /// </summary>
        public bool FixedWidth { get; set; }

        /// <summary>
        /// Raised with the row's item when a cell of the column is clicked.
        /// </summary>
        public event EventHandler<ListViewColumnMouseEventArgs> Click;

        public ListViewButtonColumn(int columnIndex, Image image)
        {
            ColumnIndex = columnIndex;
            Image = image;
        }

        internal void OnClick(ListView listView, ListViewColumnMouseEventArgs e)
        {
            Click?.Invoke(listView, e);
        }
    }

    /// <summary>
    /// Draws the button columns of a details list view and routes clicks on their cells.
    /// </summary>
    public class ListViewExtender
    {
        private readonly ListView listView;
        private readonly List<ListViewButtonColumn> columns = new List<ListViewButtonColumn>();

        public ListViewExtender(ListView listView)
        {
            this.listView = listView;
            listView.OwnerDraw = true;
            listView.DrawColumnHeader += (sender, e) => e.DrawDefault = true;
            listView.DrawItem += (sender, e) => e.DrawDefault = false;
            listView.DrawSubItem += ListView_DrawSubItem;
            listView.MouseClick += ListView_MouseClick;
            listView.ColumnWidthChanging += ListView_ColumnWidthChanging;
        }

        public void AddColumn(ListViewButtonColumn column)
        {
            columns.Add(column);
        }

        private ListViewButtonColumn GetColumn(int columnIndex)
        {
            return columns.FirstOrDefault(column => column.ColumnIndex == columnIndex);
        }

        private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewButtonColumn column = GetColumn(e.ColumnIndex);
            if (column == null)
            {
                e.DrawDefault = true;
                return;
            }
            e.DrawBackground();
            Rectangle bounds = e.Bounds;
            e.Graphics.DrawImage(column.Image, bounds.Left + (bounds.Width - 16) / 2, bounds.Top + (bounds.Height - 16) / 2, 16, 16);
        }

        private void ListView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hit = listView.HitTest(e.Location);
            if (hit.Item == null || hit.SubItem == null)
            {
                return;
            }
            ListViewButtonColumn column = GetColumn(hit.Item.SubItems.IndexOf(hit.SubItem));
            if (column != null)
            {
                column.OnClick(listView, new ListViewColumnMouseEventArgs(e, hit.Item, hit.SubItem));
            }
        }

        private void ListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            ListViewButtonColumn column = GetColumn(e.ColumnIndex);
            if (column != null && column.FixedWidth)
            {
                e.Cancel = true;
                e.NewWidth = listView.Columns[e.ColumnIndex].Width;
            }
        }
    }
}
