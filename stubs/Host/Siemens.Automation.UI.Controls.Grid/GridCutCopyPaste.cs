// Stand-in for the host framework: the cut, copy and paste of a grid part: asks its listeners with the grid's selection.
namespace Siemens.Automation.UI.Controls.Grid
{
    public delegate void SelectedEventHandler(object sender, SelectEventArgs e);

    public class GridCutCopyPaste
    {
        private readonly Grid m_Grid;

        public GridCutCopyPaste(Grid grid) { m_Grid = grid; }

        public bool AllowCopy { get; set; }
        public bool AllowPaste { get; set; }
        public bool AllowCut { get; set; }

        public event SelectedEventHandler CopyRequested;
        public event SelectedEventHandler PasteRequested;
        public event SelectedEventHandler CutRequested;

        public void Copy() { if (AllowCopy) CopyRequested?.Invoke(m_Grid, new SelectEventArgs(m_Grid.SelectionManager.Selection?.Areas ?? new SelectionAreas())); }
        public void Paste() { if (AllowPaste) PasteRequested?.Invoke(m_Grid, new SelectEventArgs(m_Grid.SelectionManager.Selection?.Areas ?? new SelectionAreas())); }
        public void Cut() { if (AllowCut) CutRequested?.Invoke(m_Grid, new SelectEventArgs(m_Grid.SelectionManager.Selection?.Areas ?? new SelectionAreas())); }
    }
}
