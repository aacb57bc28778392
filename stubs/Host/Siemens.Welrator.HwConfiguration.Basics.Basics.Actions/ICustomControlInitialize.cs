// Stand-in for the host framework: an editor page, initialized with its property container and the host's parameters.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface ICustomControlInitialize
    {
        void Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters);
    }
}
