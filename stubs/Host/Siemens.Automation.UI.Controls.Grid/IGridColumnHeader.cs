// Stand-in for the host framework: a grid's column header.
namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IGridColumnHeader
    {
        ColumnCollection Columns { get; }
    }
}
