/*
 * Draws a white, clickable row with an icon and a title. A click on the control, the label or the
 * picture raises TileClick. When HasHoverEffect is on, the pointer entering any of them turns the
 * tile grey, and leaving turns it white again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VirtualPrinter.Admin
{
  public class Tile : UserControl
  {
    private IContainer components;
    private Label labelTitle;
    private PictureBox pictureBoxIcon;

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

    public bool HasHoverEffect { get; set; } = true;

    public event EventHandler TileClick;

    public Tile()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The hand cursor is set once at Load, so changing HasHoverEffect later does not change the
    /// cursor.
    /// </summary>
    private void Tile_Load(object sender, EventArgs e)
    {
      if (HasHoverEffect)
        Cursor = Cursors.Hand;
    }

    private void Tile_Click(object sender, EventArgs e)
    {
      // Passes the tile, not the clicked child, as the sender.
      TileClick?.Invoke(this, e);
    }

    private void Tile_MouseEnter(object sender, EventArgs e)
    {
      if (HasHoverEffect)
        ((Control) sender).BackColor = Color.FromArgb(229, 229, 229);
    }

    private void Tile_MouseLeave(object sender, EventArgs e)
    {
      if (HasHoverEffect)
        ((Control) sender).BackColor = Color.White;
    }

    /// <summary>
    /// Children colour their Parent, the tile, so the whole row highlights rather than only the
    /// child.
    /// </summary>
    private void TileChild_MouseEnter(object sender, EventArgs e)
    {
      if (HasHoverEffect)
        ((Control) sender).Parent.BackColor = Color.FromArgb(229, 229, 229);
    }

    private void TileChild_MouseLeave(object sender, EventArgs e)
    {
      if (HasHoverEffect)
        ((Control) sender).Parent.BackColor = Color.White;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      labelTitle = new Label();
      pictureBoxIcon = new PictureBox();
      ((ISupportInitialize) pictureBoxIcon).BeginInit();
      SuspendLayout();
      // 
      // labelTitle
      // 
      labelTitle.AutoSize = true;
      labelTitle.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      labelTitle.Location = new Point(44, 12);
      labelTitle.Name = "labelTitle";
      labelTitle.Size = new Size(66, 13);
      labelTitle.TabIndex = 3;
      labelTitle.Text = "LABEL_TITLE";
      labelTitle.Click += Tile_Click;
      labelTitle.MouseEnter += TileChild_MouseEnter;
      labelTitle.MouseLeave += TileChild_MouseLeave;
      // 
      // pictureBoxIcon
      // 
      pictureBoxIcon.Location = new Point(9, 7);
      pictureBoxIcon.Name = "pictureBoxIcon";
      pictureBoxIcon.Size = new Size(24, 24);
      pictureBoxIcon.TabIndex = 2;
      pictureBoxIcon.TabStop = false;
      pictureBoxIcon.Click += Tile_Click;
      pictureBoxIcon.MouseEnter += TileChild_MouseEnter;
      pictureBoxIcon.MouseLeave += TileChild_MouseLeave;
      // 
      // Tile
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = Color.White;
      Controls.Add(labelTitle);
      Controls.Add(pictureBoxIcon);
      Name = "Tile";
      Size = new Size(726, 37);
      Load += Tile_Load;
      Click += Tile_Click;
      MouseEnter += Tile_MouseEnter;
      MouseLeave += Tile_MouseLeave;
      ((ISupportInitialize) pictureBoxIcon).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
