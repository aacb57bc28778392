// Stand-in for the host framework: the content of a browsable grid cell: the browsable's property adapter of the column.
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData
{
    public class BrowsableAttribute : ObjectAttribute
    {
        public BrowsableAttribute(IBrowsable browsable, string columnIdentifier) : base(browsable, columnIdentifier)
        {
            PropertyAdapter = browsable?[columnIdentifier];
        }
    }
}
