/*
 * Lets one host answer, for whichever property adapter is passed in, how that property is shown
 * and edited, and read or write its type and value; the host reports changes to hosted properties
 * through its event.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using System;
using System.ComponentModel;
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Interfaces
{
    public interface IPropertyAdapterHost
    {
        bool IsReadOnly(IPropertyAdapter propertyAdapter);
        bool IsBrowsable(IPropertyAdapter propertyAdapter);
        bool IsEnabled(IPropertyAdapter propertyAdapter);
        object GetTypeEditor(IPropertyAdapter propertyAdapter);
        /// <summary>
        /// The result is typed as object, so callers cast it to the requested service type.
        /// </summary>
        object GetAdapterService(IPropertyAdapter propertyAdapter, Type serviceType);
        Type GetPropertyType(IPropertyAdapter propertyAdapter);
        object GetPropertyValue(IPropertyAdapter propertyAdapter);
        void SetPropertyValue(IPropertyAdapter propertyAdapter, object value);
        MultiLanguageString GetPropertyName(IPropertyAdapter propertyAdapter, ITypeDescriptorContext typeContext);

        event EventHandler<HostedPropertyAdapterUpdateEventArgs> HostedPropertyChanged;
    }
}
