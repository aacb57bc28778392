// Stand-in for the host framework: a DLC that creates ACFs from their meta information.
using Siemens.Automation.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Acf
{
    public interface IAcfFactory : IDlc
    {
        IAcf CreateAcf(IAcfInfo acfInfo);
    }
}
