// Stand-in for the host framework: the type-descriptor context of a property adapter (what converters and editors get).
using System.ComponentModel;

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IPETypeDescriptorContext : ITypeDescriptorContext
    {
        IPropertyContainer PropertyContainer { get; }
        IPropertyAdapter PropertyAdapter { get; }
    }
}
