// Stand-in for the host framework: the checks a load service runs before a download.
using System.Collections.Generic;
using Siemens.Automation.CommonServices;

namespace Siemens.Automation.DomainServices
{
    public interface ICheckBeforeDownload
    {
        void Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline,
            ILoadConnection loadConnection, ILoadData loadData, ILoadCommonData loadCommonData);
        void CheckBeforeDownload(int id);
        bool CheckForNeedCompile(int id, IList<NeedCompile> objectsToCompileList);
        bool ExpandDownload(int id, IList<ExpandDownload> additionalObjectsToDownloadList);
        void Dispose();
    }
}
