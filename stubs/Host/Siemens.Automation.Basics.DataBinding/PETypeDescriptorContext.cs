// Stand-in for the host framework: the type-descriptor context of a property adapter of a container.
using System;
using System.ComponentModel;

namespace Siemens.Automation.Basics.DataBinding
{
    public class PETypeDescriptorContext : IPETypeDescriptorContext
    {
        public PETypeDescriptorContext(IPropertyContainer propertyContainer, IPropertyAdapter propertyAdapter)
        {
            PropertyContainer = propertyContainer;
            PropertyAdapter = propertyAdapter;
        }

        public IPropertyContainer PropertyContainer { get; }
        public IPropertyAdapter PropertyAdapter { get; }
        public IContainer Container => null;
        public object Instance => PropertyAdapter?.PropertyOwner ?? PropertyContainer;
        public PropertyDescriptor PropertyDescriptor => null;
        public bool OnComponentChanging() => true;
        public void OnComponentChanged() { }
        public object GetService(Type serviceType) => (PropertyAdapter as IServiceProvider)?.GetService(serviceType);
    }
}
