// Stand-in for the host framework: the address objects of a module.
using System.Collections.Generic;
using System.Linq;
using HostStandIn;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities.Addresses
{
    public static class AddressUtility
    {
        /// <summary>The address objects directly below a module or submodule.</summary>
        public static IEnumerable<IPropertyContainer> GetAllAddresses(ICoreObject module) =>
            (module as CoreObject)?.Children.Cast<CoreObject>().Where(o => o.TypeNames.Contains("Address")).Select(o => (IPropertyContainer)Project.ConfigObjectOf(o)).ToList();

        /// <summary>The input and the output address of a module; consistency over the whole length is the default.</summary>
        public static void GetAddressObjectsOfModule(ICoreObject module, out IPropertyContainer inAddress, out IPropertyContainer outAddress, out bool hasIoConsistency)
        {
            inAddress = null;
            outAddress = null;
            hasIoConsistency = true;
            foreach (IPropertyContainer address in GetAllAddresses(module) ?? Enumerable.Empty<IPropertyContainer>())
            {
                IoType type = address.GetIoType(null);
                if (type == IoType.Input && inAddress == null)
                    inAddress = address;
                else if (type == IoType.Output && outAddress == null)
                    outAddress = address;
            }
        }
    }
}
