// Stand-in for the host framework: creates the cell descriptions of a browsable grid's column.
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData
{
    public interface ICellDescriptionFactory
    {
        bool IsResponsible(IViewData viewData, string columnIdentifier, IBrowsable rowIdentifier);
        CellDescription CreateCellDescription(IViewData viewData, string columnIdentifier, IBrowsable rowIdentifier);
    }
}
