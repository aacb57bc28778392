// Stand-in for the host framework: the device items below a configured item.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public static class ConfigDeviceItemData
    {
        public static readonly RelationId DeviceItems = new RelationId("DeviceItems");
    }
}
