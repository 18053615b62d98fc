/*
 * A clickable white tile with an icon and a title, both passed straight through to child controls.
 * Clicks on the tile, its label or its picture all raise TileClick with the tile as sender. While
 * HasHoverEffect is true, hovering shades the tile grey (229, 229, 229) and leaving restores
 * white, and the tile gets the hand cursor at load.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TwoFactor.Admin
{
  public partial class Tile : UserControl
  {
    public string Title
    {
      get { return labelTitle.Text; }
      set { labelTitle.Text = value; }
    }

    public Image Icon
    {
      get { return pictureBoxIcon.Image; }
      set { pictureBoxIcon.Image = value; }
    }

    public event System.EventHandler TileClick;

    /// <summary>
    /// Read at load and on each hover event, so a later change affects shading from the next event
    /// on, but not the cursor.
    /// </summary>
    public bool HasHoverEffect { get; set; } = true;

    public Tile()
    {
      InitializeComponent();
    }

    private void Tile_Load(object sender, System.EventArgs e)
    {
      if (HasHoverEffect)
      {
        Cursor = Cursors.Hand;
      }
    }

    private void Tile_Click(object sender, System.EventArgs e)
    {
      TileClick?.Invoke(this, e);
    }

    private void Tile_MouseEnter(object sender, System.EventArgs e)
    {
      if (HasHoverEffect)
      {
        ((UserControl)sender).BackColor = Color.FromArgb(229, 229, 229);
      }
    }

    private void Tile_MouseLeave(object sender, System.EventArgs e)
    {
      if (HasHoverEffect)
      {
        ((UserControl)sender).BackColor = Color.FromArgb(255, 255, 255);
      }
    }

    /// <summary>
    /// Moving the pointer onto a child raises the tile's MouseLeave, so the child handlers shade
    /// the parent tile again to keep the whole tile highlighted.
    /// </summary>
    private void TileChild_MouseEnter(object sender, System.EventArgs e)
    {
      if (HasHoverEffect)
      {
        ((Control)sender).Parent.BackColor = Color.FromArgb(229, 229, 229);
      }
    }

    private void TileChild_MouseLeave(object sender, System.EventArgs e)
    {
      if (HasHoverEffect)
      {
        ((Control)sender).Parent.BackColor = Color.FromArgb(255, 255, 255);
      }
    }
  }
}
