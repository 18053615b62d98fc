using System.Windows.Forms;

namespace TwoFactor.Admin
{
  /// <summary>
  /// A page of the admin window. MainForm.Display places it in the content cell, which it fills.
  /// </summary>
  internal abstract class AbstractControl : UserControl
  {
    protected AbstractControl()
    {
      Dock = DockStyle.Fill;
      Margin = new Padding(0);
    }
  }
}
