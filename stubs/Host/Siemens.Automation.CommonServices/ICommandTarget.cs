// Stand-in for the host framework: a component that runs the commands it is responsible for.
using Siemens.Automation.Basics;

namespace Siemens.Automation.CommonServices
{
    public interface ICommandTarget
    {
        bool IsResponsible(ICommand command);
        CommandResult Execute(ICommand command);
        bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi);
        TargetUndoBehavior GetUndoBehavior(ICommand command);
        string CreateMacro(ICommand command);
        void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText);
    }
}
