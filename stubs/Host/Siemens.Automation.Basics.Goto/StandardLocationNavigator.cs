// Stand-in for the host framework: leads to a place in the project by running its command through the command processor.
using System;
using Siemens.Automation.CommonServices;

namespace Siemens.Automation.Basics.Goto
{
    public class StandardLocationNavigator : ILocationNavigator
    {
        private readonly StandardLocationNavigatorData m_Data;

        private StandardLocationNavigator(StandardLocationNavigatorData data) { m_Data = data; }

        public static StandardLocationNavigator Create(StandardLocationNavigatorData data) => new StandardLocationNavigator(data);

        public MultiLanguageString LocationText => new MultiLanguageString(m_Data.CommandId);

        public event EventHandler Changed;

        public bool CanGoto(IWorkingContext workingContext) => m_Data.CommandId != null;

        public void Goto(IWorkingContext workingContext, IMessageCell messageCell = null)
        {
            var processor = (ICommandProcessor)workingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor");
            processor.Execute(processor.CreateCommand(m_Data.CommandId, m_Data.CommandObjects, m_Data.CommandArguments));
        }
    }
}
