/*
 * Groups the parts of a grid needed for CSV export (view data, column access, column header and
 * body), all taken from one IGrid by Create.
 */
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.CSVExport
{
    internal class GridInfo
    {
        public IViewData ListData { get; private set; }
        public IColumnAccess Columns { get; private set; }
        public IGridColumnHeader ColumnHeaders { get; private set; }
        /// <summary>
        /// Holds grid.Body, not the grid passed to Create.
        /// </summary>
        public IGrid gridBody { get;}

        internal static GridInfo Create(IGrid grid)
        {
            return new GridInfo(grid.Body.GridData, grid.Body.Columns, grid.ColumnHeader, grid.Body);
        }

        private GridInfo(IViewData data, IColumnAccess columns, IGridColumnHeader columnHeaders, IGrid grid)
        {
            gridBody = grid;
            ListData = data;
            Columns = columns;
            ColumnHeaders = columnHeaders;
        }
    }
}
