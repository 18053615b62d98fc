using System;
using System.Drawing;
using System.Windows.Forms;
using OneLicense;
using TwoFactor.Common;

namespace VirtualPrinter.Admin
{
    /// <summary>
    /// The Home page: the licence status as a tile that leads to the License page, and the state of
    /// the virtual printer.
    /// </summary>
    internal class HomeControl : AbstractControl
    {
        private readonly Tile tileLicense;
        private readonly Label labelInstalled;
        private readonly Label labelDefaultPrinter;

        internal HomeControl()
        {
            tileLicense = new Tile
            {
                Location = new Point(40, 40),
                Title = LicenseTranslations.GetStatusText(),
                Icon = UnifiedLicense.Current.GetLicenseIsCurrentlyValid() ? Properties.Resources.status_ok : Properties.Resources.status_ko
            };
            tileLicense.TileClick += TileLicense_TileClick;

            Version installedVersion;
            labelInstalled = new Label
            {
                AutoSize = true,
                Location = new Point(12, 25),
                Text = VirtualPrinterManager.IsInstalled(out installedVersion)
                    ? Lang.Translate("virtualprinter", "PrinterInstalled").Replace("%VERSION%", installedVersion.ToString())
                    : Lang.Translate("virtualprinter", "PrinterNotInstalled")
            };
            labelDefaultPrinter = new Label
            {
                AutoSize = true,
                Location = new Point(12, 55),
                Text = Lang.Translate("virtualprinter", VirtualPrinterManager.IsDefaultPrinter() ? "IsDefaultPrinter" : "IsNotDefaultPrinter")
            };
            var groupBoxPrinter = new GroupBox
            {
                Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                Location = new Point(40, 100),
                Size = new Size(726, 90),
                Text = " " + Lang.Translate("virtualprinter", "Printer") + " "
            };
            groupBoxPrinter.Controls.Add(labelInstalled);
            groupBoxPrinter.Controls.Add(labelDefaultPrinter);

            Controls.Add(tileLicense);
            Controls.Add(groupBoxPrinter);
        }

        private void TileLicense_TileClick(object sender, EventArgs e)
        {
            ((MainForm)ParentForm).DisplayLicense();
        }
    }
}
