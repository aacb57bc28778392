// Stand-in for the host framework: routes the frame's commands (cut, copy, paste, delete…) for a control to a command target.
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

namespace Siemens.Automation.FrameApplication.ControlCommandRouting
{
    public class ControlCommandMediator : ICommandTarget, IDisposable
    {
        private ICommandTarget m_Target;

        public ControlCommandMediator(Control control, IWorkingContext workingContext, ICommandTarget target)
        {
            Control = control;
            m_Target = target;
        }

        public Control Control { get; private set; }

        public bool IsResponsible(ICommand command) => m_Target != null && m_Target.IsResponsible(command);

        public CommandResult Execute(ICommand command) => m_Target?.Execute(command);

        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi) => m_Target != null && m_Target.UpdateCommandUI(command, updateUi);

        public TargetUndoBehavior GetUndoBehavior(ICommand command) => m_Target.GetUndoBehavior(command);

        public string CreateMacro(ICommand command) => m_Target?.CreateMacro(command);

        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = detailedDescription = tooltipText = null;
            m_Target?.GetDescription(command, out simpleDescription, out detailedDescription, out tooltipText);
        }

        public void Dispose()
        {
            m_Target = null;
            Control = null;
        }
    }
}
