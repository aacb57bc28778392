// Stand-in for the host framework: the method data of a consistency check: where its messages go.
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface ICheckConsistencyMethodData : IMethodData
    {
        void Log(IConfigBase configObject, string serviceId, string messageId, MessageCellParameters parameters, string attributeName);
    }
}
