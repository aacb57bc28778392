// Stand-in for the host framework: a change of a grid's selection.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectionAreas selectedAreas) { SelectedAreas = selectedAreas; }

        public SelectionAreas SelectedAreas { get; }
    }
}
