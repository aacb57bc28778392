// Stand-in for the host framework: the objects selected in a view.
using System;
using System.Collections;

namespace Siemens.Automation.FrameApplication
{
    public interface ILocalSelectionProvider
    {
        ICollection SelectedComponents { get; }
        void SetSelectedComponents(ICollection components);
        event EventHandler SelectionChanged;
    }
}
