// Stand-in for the host framework: the display name of a bound property.
using System.ComponentModel;

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IPropertyLocalization
    {
        MultiLanguageString GetAttributeName(ITypeDescriptorContext typeContext);
    }
}
