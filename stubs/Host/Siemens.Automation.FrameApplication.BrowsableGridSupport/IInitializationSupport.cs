// Stand-in for the host framework: sets the layout of a browsable grid once it is created.
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public interface IInitializationSupport
    {
        void SetLayout(Grid grid);
    }
}
