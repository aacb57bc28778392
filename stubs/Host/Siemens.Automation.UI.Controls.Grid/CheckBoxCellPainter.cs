// Stand-in for the host framework: paints a grid cell's boolean value as a check box.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class CheckBoxCellPainter : CellPainter
    {
        public override void Paint(Graphics graphics, Rectangle bounds, object content, Font defaultFont)
        {
            base.Paint(graphics, bounds, string.Empty, defaultFont);
            bool isChecked = content != null && Convert.ToBoolean(content);
            var location = new Point(bounds.Left + (bounds.Width - 13) / 2, bounds.Top + (bounds.Height - 13) / 2);
            CheckBoxRenderer.DrawCheckBox(graphics, location, isChecked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }
    }
}
