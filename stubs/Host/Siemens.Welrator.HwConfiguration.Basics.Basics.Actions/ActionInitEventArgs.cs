// Stand-in for the host framework: the start of an action on a config object: its data and the manager running its steps.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public class ActionInitEventArgs : EventArgs
    {
        public ActionInitEventArgs(IActionData actionData, IActionManager actionManager)
        {
            ActionData = actionData;
            ActionManager = actionManager;
        }

        public IActionData ActionData { get; }
        public IActionManager ActionManager { get; }
    }
}
