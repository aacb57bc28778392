// Stand-in for the host framework: the names of AS attributes.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework
{
    public static class ASAttributes
    {
        public const string AS_GeoAddress_API = "AS_GeoAddress_API";
    }
}
