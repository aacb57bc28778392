// Stand-in for the host framework: the data of a configured controller (an object's type).
namespace Siemens.Welrator.HwConfiguration.Model
{
    public class ConfigControllerTargetData
    {
    }
}
