// Stand-in for the host framework: the data of a non-programmable device's main target read from the online device (an object's type).
namespace Siemens.Welrator.HwConfiguration.Model
{
    public class MainNonProgrammableOnlineTargetData
    {
    }
}
