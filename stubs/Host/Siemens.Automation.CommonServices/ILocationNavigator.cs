// Stand-in for the host framework: the place a message points to, and the way to go there.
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
    }
}
