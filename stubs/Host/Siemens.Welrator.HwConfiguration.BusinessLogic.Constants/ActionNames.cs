// Stand-in for the host framework: the names of config-object methods.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants
{
    public static class ActionNames
    {
        public const string ConnectToMastersystem = "ConnectToMastersystem";
    }
}
