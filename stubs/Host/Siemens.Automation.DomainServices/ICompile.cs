// Stand-in for the host framework: a compile service: one request per compile id.
using Siemens.Automation.CommonServices;

namespace Siemens.Automation.DomainServices
{
    public interface ICompile
    {
        void Init(int id, ICommand command, IMessagePathFactory messagePathFactory, IDomainServiceProcessState domainServiceProcessState,
            ICompileData compileData, ICompileCommonData compileCommonData);
        bool CanCalculateTotalCompileSize(int id);
        long CalculateTotalCompileSize(int id);
        CompileReturnValue Compile(int id);
        void Dispose(int id);
    }
}
