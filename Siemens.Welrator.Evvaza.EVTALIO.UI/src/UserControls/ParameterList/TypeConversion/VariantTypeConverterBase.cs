/*
 * Gives the parameter-list converters a shared way to find the domain variant behind a property,
 * walking from the descriptor context through its property adapter to the owning
 * IDomainVariantContainer and its ActiveVariant.
 */
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.TypeConversion
{
    internal class VariantTypeConverterBase : TypeConverter
    {
        protected IDomainVariant GetDomainVariantFromContext(ITypeDescriptorContext context)
        {
            // Stays null when the context is not an IPETypeDescriptorContext, has no adapter, or
            // has an owner that is not a container; callers then use the base behavior.
            IDomainVariant domainVariant = null;
            var provider = context as IPETypeDescriptorContext;
            if (provider != null)
            {
                var container = provider.PropertyAdapter?.PropertyOwner as IDomainVariantContainer;
                if (container != null)
                {
                    domainVariant = container.ActiveVariant;
                }
            }

            return domainVariant;
        }
    }
}
