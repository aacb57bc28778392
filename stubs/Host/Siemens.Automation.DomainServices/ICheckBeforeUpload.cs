// Stand-in for the host framework: the checks a load service runs before an upload.
using Siemens.Automation.CommonServices;

namespace Siemens.Automation.DomainServices
{
    public interface ICheckBeforeUpload
    {
        void Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline,
            ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData);
        void CheckBeforeUpload(int id);
        void Dispose();
    }
}
