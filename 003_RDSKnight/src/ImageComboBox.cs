using System.Drawing;
using System.Windows.Forms;

namespace RDS_Knight
{
    /// <summary>
    /// A drop-down list that draws each item's image before its text.
    /// </summary>
    public class ImageComboBox : ComboBox
    {
        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                int x = e.Bounds.Left + 2;
                var item = Items[e.Index] as ImageComboBoxItem;
                if (item != null && item.Image != null)
                {
                    e.Graphics.DrawImage(item.Image, x, e.Bounds.Top + (e.Bounds.Height - 16) / 2, 16, 16);
                    x += 20;
                }
                TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), e.Font, new Rectangle(x, e.Bounds.Top, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// An item of an ImageComboBox: a value, shown by its text, and its image.
    /// </summary>
    public class ImageComboBoxItem
    {
        public object Value { get; private set; }

        public Image Image { get; private set; }

        public ImageComboBoxItem(object value, Image image)
        {
            Value = value;
            Image = image;
        }

        public override string ToString()
        {
            return Value == null ? "" : Value.ToString();
        }
    }
}
