// Stand-in for the host framework: the direction of an address or submodule.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues
{
    [System.Flags]
    public enum IoType { None = 0, Input = 1, Output = 2, TransferArea = 4 }
}
