// Stand-in for the host framework: makes the filter row of a grid: one property adapter per column, and tells which value means "no filter".
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls.Grid.FilterSupport
{
    public interface IFilterInfoProvider
    {
        IEnumerable<IPropertyAdapter> CreateFilterRowPropertyAdapters();
        bool DoesPropertyValueRepresentNoFilter(IPropertyAdapter filterPropertyAdapter);
    }
}
