// Stand-in for the host framework: an address object of the project model seen as a property container.
using Siemens.Automation.Basics.DataBinding;

namespace HostStandIn
{
    public class AddressObject : IPropertyContainer
    {
        public AddressObject(CoreObject core) { Core = core; }
        public CoreObject Core { get; }
        public override string ToString() => Core.Name;
    }
}
