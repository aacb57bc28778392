// Stand-in for the host framework: the result of a compile step.

namespace Siemens.Automation.DomainServices
{
    public enum CompileReturnValue { Success, Failure, Warning }
}
