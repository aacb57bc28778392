// Stand-in for the host framework: the relations of a device item: its elements, children, container and parent.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public static class DeviceItemData
    {
        public static readonly RelationId Elements = new RelationId("Elements");
        public static readonly RelationId Children = new RelationId("Elements");
        public static readonly RelationId DeviceItems = new RelationId("DeviceItems");
        public static readonly RelationId LogicalElements = new RelationId("LogicalElements");
        public const int Container = RelationId.ContainerId;
        public static readonly RelationId Parent = new RelationId("Parent");
        public static readonly RelationId LogicallyDependentItems = new RelationId("LogicallyDependentItems");
        public static readonly RelationId DeviceItemNodes = new RelationId("DeviceItemNodes");
        public static readonly RelationId Controller = new RelationId("Controller");
    }
}
