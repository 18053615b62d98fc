namespace TwoFactor.Admin
{
  public partial class Tile
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.labelTitle = new System.Windows.Forms.Label();
      this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
      this.SuspendLayout();
      // 
      // labelTitle
      // 
      this.labelTitle.AutoSize = true;
      this.labelTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.labelTitle.Location = new System.Drawing.Point(44, 12);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Size = new System.Drawing.Size(66, 13);
      this.labelTitle.TabIndex = 3;
      this.labelTitle.Text = "LABEL_TITLE";
      this.labelTitle.Click += new System.EventHandler(this.Tile_Click);
      this.labelTitle.MouseEnter += new System.EventHandler(this.TileChild_MouseEnter);
      this.labelTitle.MouseLeave += new System.EventHandler(this.TileChild_MouseLeave);
      // 
      // pictureBoxIcon
      // 
      this.pictureBoxIcon.Location = new System.Drawing.Point(9, 7);
      this.pictureBoxIcon.Name = "pictureBoxIcon";
      this.pictureBoxIcon.Size = new System.Drawing.Size(24, 24);
      this.pictureBoxIcon.TabIndex = 2;
      this.pictureBoxIcon.TabStop = false;
      this.pictureBoxIcon.Click += new System.EventHandler(this.Tile_Click);
      this.pictureBoxIcon.MouseEnter += new System.EventHandler(this.TileChild_MouseEnter);
      this.pictureBoxIcon.MouseLeave += new System.EventHandler(this.TileChild_MouseLeave);
      // 
      // Tile
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.labelTitle);
      this.Controls.Add(this.pictureBoxIcon);
      this.Name = "Tile";
      this.Size = new System.Drawing.Size(726, 37);
      this.Load += new System.EventHandler(this.Tile_Load);
      this.Click += new System.EventHandler(this.Tile_Click);
      this.MouseEnter += new System.EventHandler(this.Tile_MouseEnter);
      this.MouseLeave += new System.EventHandler(this.Tile_MouseLeave);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.PictureBox pictureBoxIcon;
  }
}
