// Stand-in for the host framework: a config object: a core object with its attributes, ACFs and methods.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IConfigObject : IConfigBase
    {
        IConfigObject ConfigObject { get; }
        IBaseActions BaseActions { get; }
    }
}
