// Stand-in for the host framework: the data of a device (an object's type) and its relation to its device items.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public class DeviceData
    {
        public static readonly RelationId DeviceItems = new RelationId("DeviceItems");
    }
}
