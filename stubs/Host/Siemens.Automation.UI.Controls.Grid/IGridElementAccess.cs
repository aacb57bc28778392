// Stand-in for the host framework: access to the cells of a grid.
namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IGridElementAccess
    {
        Cells Cells { get; }
    }
}
