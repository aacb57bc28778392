// Stand-in for the host framework: the host's consistency check: calls the check method the registry names for the device type (a multicast to the device's ACFs).
using System.Linq;
using System.Xml.Linq;

namespace HostStandIn
{
    public static class ConsistencyCheck
    {
        public static CheckConsistencyMethodData Run(Project project, StandInConfigObject device)
        {
            XElement entry = project.Registry.Entries(Project.DeviceType(device), "ConsistencyCheck").FirstOrDefault();
            var data = new CheckConsistencyMethodData { ConfigObject = device };
            if (entry != null)
                data.Name = (string)entry.Attribute("method");
            device.BaseActions.CallMethod(data);
            return data;
        }
    }
}
