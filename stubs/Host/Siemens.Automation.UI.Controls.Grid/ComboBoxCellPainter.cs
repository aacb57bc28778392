// Stand-in for the host framework: paints a grid cell's value as the text of a drop-down list with its arrow.
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ComboBoxCellPainter : CellPainter
    {
        public override void Paint(Graphics graphics, Rectangle bounds, object content, Font defaultFont)
        {
            base.Paint(graphics, bounds, content, defaultFont);
            int size = bounds.Height / 4;
            int x = bounds.Right - 3 * size, y = bounds.Top + bounds.Height / 2 - size / 2;
            using (var brush = new SolidBrush(ForeColor))
                graphics.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 2 * size, y), new Point(x + size, y + size) });
        }
    }
}
