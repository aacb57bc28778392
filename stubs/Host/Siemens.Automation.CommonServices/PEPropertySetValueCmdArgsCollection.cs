// Stand-in for the host framework: the arguments of the property editor's set-value command: the property adapter and the new value.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.CommonServices
{
    public class PEPropertySetValueCmdArgsCollection : NameObjectCollection
    {
        public const string PropertyAdapterKey = "PropertyAdapter";
        public const string NewValueKey = "NewValue";

        public PEPropertySetValueCmdArgsCollection(IPropertyAdapter propertyAdapter, object newValue)
        {
            Add(PropertyAdapterKey, propertyAdapter);
            Add(NewValueKey, newValue);
        }
    }
}
