// Stand-in for the host framework: the operating mode bits of a PROFINET interface.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues
{
    [System.Flags]
    public enum PnIoOperatingMode : uint { None = 0, IoController = 1, IoDevice = 2, Integrated = 8 }
}
