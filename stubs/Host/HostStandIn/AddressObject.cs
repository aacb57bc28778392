// Stand-in for the host framework: an address object of the project model seen as a property container; its properties are its attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;

namespace HostStandIn
{
    public class AddressObject : IPropertyContainer
    {
        public AddressObject(CoreObject core) { Core = core; }
        public CoreObject Core { get; }
        public IPropertyAdapter this[string name] => null;
        public IList<string> Properties => Core.Attributes.Keys.ToList();
        public event EventHandler ObjectChanged { add { } remove { } }
        public override string ToString() => Core.Name;
    }
}
