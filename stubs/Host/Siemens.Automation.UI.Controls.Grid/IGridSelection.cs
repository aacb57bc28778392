// Stand-in for the host framework: the selection of a grid.
namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IGridSelection
    {
        Selection Selection { get; }
    }
}
