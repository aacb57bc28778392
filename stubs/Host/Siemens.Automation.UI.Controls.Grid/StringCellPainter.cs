// Stand-in for the host framework: a cell painter for cells that show a text.
namespace Siemens.Automation.UI.Controls.Grid
{
    public class StringCellPainter : CellPainter
    {
    }
}
