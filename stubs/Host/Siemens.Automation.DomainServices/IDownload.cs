// Stand-in for the host framework: a load service's download, in the host's order of steps.
using Siemens.Automation.CommonServices;

namespace Siemens.Automation.DomainServices
{
    public interface IDownload
    {
        void Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline,
            ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData, ILoadCommonData loadCommonData);
        bool CanCalculateTotalDownloadSize(int id);
        long CalculateTotalDownloadSize(int id);
        bool PreTargetDownload(int id);
        bool PreDeviceDownload(int id);
        bool Download(int id);
        bool PostDeviceDownload(int id);
        bool PostTargetDownload(int id);
        void Dispose();
    }
}
