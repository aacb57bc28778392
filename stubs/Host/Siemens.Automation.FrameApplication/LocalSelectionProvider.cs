// Stand-in for the host framework: keeps the objects selected in a view and tells of changes.
using System;
using System.Collections;

namespace Siemens.Automation.FrameApplication
{
    public class LocalSelectionProvider : ILocalSelectionProvider
    {
        public ICollection SelectedComponents { get; private set; } = new ArrayList();

        public void SetSelectedComponents(ICollection components)
        {
            SelectedComponents = new ArrayList(components ?? new ArrayList());
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectionChanged;
    }
}
