// Stand-in for the host framework: a load service's upload, in the host's order of steps.
using Siemens.Automation.CommonServices;

namespace Siemens.Automation.DomainServices
{
    public interface IUpload
    {
        void Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline,
            ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData);
        bool CanCalculateTotalUploadSize(int id);
        long CalculateTotalUploadSize(int id);
        bool Upload(int id);
        bool PostUploadAction(int id);
        void Dispose();
    }
}
