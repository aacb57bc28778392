// Stand-in for the host framework: the relations of a device item in the domain model.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainModel
{
    public static class DeviceItemData
    {
        public static readonly RelationId Elements = new RelationId("Elements");
    }
}
