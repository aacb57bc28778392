// Stand-in for the host framework: a device node found on the Ethernet (DCP): it can be reset to factory settings.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public interface IEthernetDiscoverNode
    {
        void ResetToFactory(ResetToFactorySuboptions suboptions, ResetToFactoryBlockQualifier blockQualifier);
    }

    public enum ResetToFactorySuboptions { RetainIMData = 0, ResetIMData = 1, DevFuncReset = 2 }

    public enum ResetToFactoryBlockQualifier { ResetCommunicationParameter = 0, Data = 2 }
}
