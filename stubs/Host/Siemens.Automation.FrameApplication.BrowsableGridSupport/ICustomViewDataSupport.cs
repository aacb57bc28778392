// Stand-in for the host framework: creates the view data of a browsable grid.
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public interface ICustomViewDataSupport
    {
        IViewData Create(IColumnSupport columnSupport, IBrowsingSupport browsingSupport);
    }
}
