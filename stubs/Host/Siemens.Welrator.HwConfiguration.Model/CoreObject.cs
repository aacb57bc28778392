// Stand-in for the host framework: the relations every core object has, by the names the parts pass to GetLinkedObjects.
namespace Siemens.Welrator.HwConfiguration.Model
{
    public static class CoreObject
    {
        public const string Children = "Children";
    }
}
