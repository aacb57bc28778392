// Stand-in for the host framework: access to a grid's cells by column and row (identifier or index).
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class Cells
    {
        private readonly Grid m_Grid;

        public Cells(Grid grid) { m_Grid = grid; }

        public Cell this[string columnIdentifier, object rowIdentifier] => m_Grid.GetCell(columnIdentifier, rowIdentifier);

        public Cell this[int columnIndex, int rowIndex]
        {
            get
            {
                List<Column> columns = m_Grid.Columns.Where(c => c.Visible).ToList();
                IList<object> rows = m_Grid.Rows.Identifiers;
                if (columnIndex >= columns.Count || rowIndex >= rows.Count)
                    return null;
                return m_Grid.GetCell(columns[columnIndex].Identifier, rows[rowIndex]);
            }
        }
    }
}
