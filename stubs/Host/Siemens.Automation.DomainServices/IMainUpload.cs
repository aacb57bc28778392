// Stand-in for the host framework: a load service that uploads a whole device into the project.
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices
{
    public interface IMainUpload
    {
        void Init(int id, string loadType, ICommand command, IFeedbackContext feedbackContext, DisplayStrategy displayStrategy,
            IMessageCell parentMessageCell, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection,
            ICoreObject destination4Upload, IDomainServiceProcessState domainServiceProcessState);
        void CheckBeforeUpload(int id);
        long CalculateUploadSize(int id);
        ICoreObject Upload(int id);
        void CheckBeforePostUpload(int id, ILoadMessageHeadline loadMessageHeadline);
        bool PostUploadAction(int id);
        void Finalize(int id);
        void Dispose();
    }
}
