// Stand-in for the host framework: base of a custom view-data support: creation goes to OnCreate.
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public abstract class AbstractCustomViewDataSupport : ICustomViewDataSupport
    {
        public IViewData Create(IColumnSupport columnSupport, IBrowsingSupport browsingSupport) => OnCreate(columnSupport, browsingSupport);

        protected abstract IViewData OnCreate(IColumnSupport columnSupport, IBrowsingSupport browsingSupport);
    }
}
