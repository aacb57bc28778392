// Stand-in for the host framework: asks for the tool tip of a tool bar item.
using System;
using Siemens.Automation.Basics;

namespace Siemens.Automation.UI.Controls
{
    public class ToolBarToolTipInfoEventArgs : EventArgs
    {
        public ToolBarToolTipInfoEventArgs(object focusedBarItem) { FocusedBarItem = focusedBarItem; }

        public object FocusedBarItem { get; }
        public MultiLanguageString ToolTipText { get; set; }
    }
}
