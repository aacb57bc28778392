// Stand-in for the host framework: the configuration view of a core object; the host hands it out where a config object is meant.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    /// <summary>Every config base is a config object (the parts pass one where the other is asked for).</summary>
    public interface IConfigBase : IConfigObject
    {
    }
}
