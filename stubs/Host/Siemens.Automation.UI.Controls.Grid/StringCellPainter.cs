// Stand-in for the host framework: paints a grid cell's value as text.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class StringCellPainter : CellPainter
    {
    }
}
