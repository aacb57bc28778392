// Stand-in for the host framework: leads from a message to the place in the project it is about.
using System;
using Siemens.Automation.Basics;

namespace Siemens.Automation.CommonServices
{
    public interface ILocationNavigator
    {
        MultiLanguageString LocationText { get; }
        event EventHandler Changed;
        bool CanGoto(IWorkingContext workingContext);
        void Goto(IWorkingContext workingContext, IMessageCell messageCell);
    }
}
