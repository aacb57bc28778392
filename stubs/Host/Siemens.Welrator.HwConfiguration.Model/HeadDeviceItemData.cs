// Stand-in for the host framework: the relations of a head module, e.g. to the master systems it runs.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public static class HeadDeviceItemData
    {
        public static readonly RelationId HeadModuleToMastersystem = new RelationId("HeadModuleToMastersystem");
    }
}
