// Stand-in for the host framework: binds a control to a property adapter.
using System;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    public interface IControlFacade : IDisposable
    {
        IPropertyAdapter Adapter { get; set; }
        object Control { get; }
    }
}
