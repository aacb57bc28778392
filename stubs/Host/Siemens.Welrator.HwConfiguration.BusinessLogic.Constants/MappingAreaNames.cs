// Stand-in for the host framework: the names of the mapping areas an adapter model can have.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants
{
    public static class MappingAreaNames
    {
        public const string IOInfoForCPU = "IOInfoForCPU";
    }
}
