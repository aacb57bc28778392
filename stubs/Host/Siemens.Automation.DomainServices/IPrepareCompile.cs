// Stand-in for the host framework: a compile service's preparation before the compile runs.
using Siemens.Automation.CommonServices;

namespace Siemens.Automation.DomainServices
{
    public interface IPrepareCompile
    {
        CompileReturnValue PrepareCompile(string compileType, ICommand command, IFeedbackContext feedbackContext,
            DisplayStrategy displayStrategy, IMessageCell parentMessageCell, IDomainServiceProcessState domainServiceProcessState, ICompileGlobalData compileGlobalData);
    }
}
