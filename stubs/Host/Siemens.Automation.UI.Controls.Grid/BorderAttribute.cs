// Stand-in for the host framework: the border line of a grid cell side.
using System.Drawing;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class BorderAttribute
    {
        public Color Color { get; set; } = Color.Gray;
        public LineStyles LineStyle { get; set; } = LineStyles.Solid;
        public int Width { get; set; } = 1;
    }
}
