// Stand-in for the host framework: base of an initialization support: the layout goes to OnSetLayout.
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public abstract class AbstractInitializationSupport : IInitializationSupport
    {
        public void SetLayout(Grid grid) => OnSetLayout(grid);

        protected abstract void OnSetLayout(Grid grid);
    }
}
