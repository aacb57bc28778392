// Stand-in for the host framework: a navigator to an object's editor section; its text names the object, editor and section.
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;

namespace HostStandIn
{
    public class StandInLocationNavigator : ILocationNavigator
    {
        public StandInLocationNavigator(ICoreObject target, string editor, string section)
        {
            Target = target;
            string text = target?.ToString() ?? string.Empty;
            if (!string.IsNullOrEmpty(editor))
                text += " > " + editor;
            if (!string.IsNullOrEmpty(section))
                text += " > " + section;
            LocationText = new MultiLanguageString(text);
        }

        public ICoreObject Target { get; }
        public MultiLanguageString LocationText { get; }
        public event EventHandler Changed { add { } remove { } }
        public bool CanGoto(IWorkingContext wc) => Target != null;
        public void Goto(IWorkingContext wc, IMessageCell info) => Console.WriteLine("Go to " + LocationText);
    }
}
