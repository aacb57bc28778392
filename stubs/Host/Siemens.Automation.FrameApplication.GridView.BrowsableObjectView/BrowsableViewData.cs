// Stand-in for the host framework: the view data of a browsable grid, with the browsables of its root rows.
using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Automation.FrameApplication.GridView.BrowsableObjectView
{
    public class BrowsableViewData : UI.Controls.Grid.ViewData
    {
        /// <summary>The root browsables, in row order.</summary>
        public List<IBrowsable> Collection { get; } = new List<IBrowsable>();
    }
}
