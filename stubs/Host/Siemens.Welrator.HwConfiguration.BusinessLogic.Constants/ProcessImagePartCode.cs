// Stand-in for the host framework: process image partition codes.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants
{
    public enum ProcessImagePartCode { ProcessImagePartNone = 0xFFFF }
}
