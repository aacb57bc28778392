// Stand-in for the host framework: a config object as lean method providers see it.
namespace Siemens.Welrator.HwConfiguration.SecondLevel
{
    public interface ILeanConfigObject : Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase
    {
    }
}
