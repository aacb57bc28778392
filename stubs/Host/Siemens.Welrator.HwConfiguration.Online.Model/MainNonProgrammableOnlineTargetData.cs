// Stand-in for the host framework: the type of the online twin of a device that is not programmable (a drive online).
namespace Siemens.Welrator.HwConfiguration.Online.Model
{
    public class MainNonProgrammableOnlineTargetData
    {
    }
}
