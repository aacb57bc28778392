// Stand-in for the host framework: a filter-row adapter whose typed filters (its history) are kept with the grid's session.
using System.Collections.Generic;

namespace Siemens.Automation.UI.Controls.Grid.FilterSupport
{
    public interface IFilterSessionSupport
    {
        IEnumerable<string> GetFilterHistory();
        void SetFilterHistory(IEnumerable<string> filterInputsCollection);
    }
}
