// Stand-in for the host framework: the layout switches of a grid.
namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IGridStockLayout
    {
        ViewMode GridViewMode { get; set; }
    }
}
