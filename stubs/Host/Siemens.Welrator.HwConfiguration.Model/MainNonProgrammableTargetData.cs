// Stand-in for the host framework: the data of a drive's head module, the main target of a non-programmable device (an object's type).
namespace Siemens.Welrator.HwConfiguration.Model
{
    public class MainNonProgrammableTargetData
    {
    }
}
