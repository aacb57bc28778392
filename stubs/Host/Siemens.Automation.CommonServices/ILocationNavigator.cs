// Stand-in for the host framework: the place a message points to, and the way to go there.
// Stand-in for the host framework: leads from a message to the place in the project it is about.
using System;
using Siemens.Automation.Basics;

namespace Siemens.Automation.CommonServices
{
    public interface ILocationNavigator
    {
        bool CanGoto(IWorkingContext wc);
        MultiLanguageString LocationText { get; }
        event EventHandler Changed;
        void Goto(IWorkingContext wc, IMessageCell info);
        MultiLanguageString LocationText { get; }
        event EventHandler Changed;
        bool CanGoto(IWorkingContext workingContext);
        void Goto(IWorkingContext workingContext, IMessageCell messageCell);
    }
}
