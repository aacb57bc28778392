// Stand-in for the host framework: a device found on Ethernet, reached over the discovery protocol (DCP).
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public interface IEthernetDiscoverNode
    {
        void ResetToFactory(ResetToFactorySuboptions suboptions, ResetToFactoryBlockQualifier qualifier);
    }

    /// <summary>What a factory reset over DCP resets.</summary>
    public enum ResetToFactorySuboptions
    {
        DevFuncReset = 1
    }

    /// <summary>The block qualifier of a factory reset over DCP.</summary>
    public enum ResetToFactoryBlockQualifier
    {
        Data = 2
    }
}
