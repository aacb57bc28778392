// Stand-in for the host framework: the data all compile services share: the object-model sessions of the targets.
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OMSPlus.Managed;

namespace Siemens.Automation.DomainServices
{
    public interface ICompileCommonData
    {
        ClientSession GetClientSession(ICoreObject target);
    }
}
