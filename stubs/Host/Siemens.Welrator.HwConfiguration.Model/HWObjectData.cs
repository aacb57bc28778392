// Stand-in for the host framework: the device items of a hardware object.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public static class HWObjectData
    {
        public static readonly RelationId DeviceItems = new RelationId("DeviceItems");
    }
}
