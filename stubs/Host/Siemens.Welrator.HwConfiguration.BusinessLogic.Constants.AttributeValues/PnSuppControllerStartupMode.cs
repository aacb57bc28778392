// Stand-in for the host framework: the startup modes a PROFINET controller supports.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues
{
    [System.Flags]
    public enum PnSuppControllerStartupMode : uint { None = 0, Advanced = 2 }
}
