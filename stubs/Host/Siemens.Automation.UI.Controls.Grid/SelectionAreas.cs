// Stand-in for the host framework: the selected areas of a grid.
using System.Collections;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class SelectionAreas
    {
        public ArrayList SelectionAreaList { get; } = new ArrayList();
    }
}
