// Stand-in for the host framework: makes a facade of its own for a control bound to an adapter (null: the standard one).
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    public interface ICustomFacadeFactory
    {
        IControlFacade ControlFacade(Control control, IPropertyAdapter propertyAdapter);
    }
}
