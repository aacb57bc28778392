// Stand-in for the host framework: the container relation of a device item.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public static class BaseDeviceItemData
    {
        public static readonly RelationId Container = new RelationId("Container");
    }
}
