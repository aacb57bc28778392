// Stand-in for the host framework: the painter of a cell showing its content as text.
namespace Siemens.Automation.UI.Controls.Grid
{
    public partial class StringCellPainter : CellPainter
    {
    }
}
