// Stand-in for the host framework: an attached component function of a config object.
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Acf
{
    public interface IAcf
    {
        string Name { get; }
        DlcVersion Version { get; }
        void InitAcf(IAcfManager mgr);
        void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode);
        void PrepareRemove();
    }
}
