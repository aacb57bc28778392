// Stand-in for the host framework: scrolls a grid so that a cell is shown.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ScrollManager
    {
        private readonly Grid m_Grid;

        public ScrollManager(Grid grid) { m_Grid = grid; }

        /// <summary>Makes the row the first one shown when it lies outside the grid's view.</summary>
        public void ScrollCellInView(object rowIdentifier, string columnIdentifier) => m_Grid.ScrollRowInView(rowIdentifier);
    }
}
