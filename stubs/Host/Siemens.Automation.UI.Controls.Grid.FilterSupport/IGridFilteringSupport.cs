// Stand-in for the host framework: the filtering of a grid body: the adapters of its filter row.
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls.Grid.FilterSupport
{
    public interface IGridFilteringSupport
    {
        IEnumerable<IPropertyAdapter> FilterRowPropertyAdapters { get; }
    }
}
