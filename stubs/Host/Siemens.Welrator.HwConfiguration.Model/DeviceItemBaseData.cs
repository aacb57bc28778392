// Stand-in for the host framework: the relations every device item has: master system and port interconnections.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public static class DeviceItemBaseData
    {
        public static readonly RelationId HeadModuleToMastersystem = new RelationId("HeadModuleToMastersystem");
        public static readonly RelationId PortToPorts = new RelationId("PortToPorts");
    }
}
