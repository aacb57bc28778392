/*
 * Builds the header and data lines of a CSV export of an alarm history grid. The constructor
 * captures the identifiers of visible columns and the grid's view data. Callers read BodyLineCount
 * and then request each line by index. Every field is followed by a comma, so each line ends with
 * a trailing separator.
 */
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.Alarms;
using System.Collections.Generic;
using System.Text;


namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.CSVExport
{
    public class GridCSVBody : ICSVBody
    {
        readonly IViewData m_ViewData;
        readonly List<string> m_ColumnIdentifiers;
        const string m_Separator = ",";
        /// <summary>
        /// -1 means the rows have not been counted yet.
        /// </summary>
        int m_BodyLineCount;

        /// <summary>
        /// The first read stores the grid's row count; later reads return that stored count even if
        /// the grid has changed.
        /// </summary>
        public int BodyLineCount
        {
            get
            {
                if (m_BodyLineCount < 0)
                {
                    int count = m_ViewData.GetRowCount();
                    m_BodyLineCount = count;
                    return count;
                }
                return m_BodyLineCount;
            }
        }

        /// <summary>
        /// The header starts with an empty quoted cell for the row-number column, then lists each
        /// visible identifier; columns Code and Message give "",Code,Message, as the header.
        /// </summary>
        public string GetBodyColumnHeader(string separator)
        {
            StringBuilder lineBuilder = new StringBuilder();
            lineBuilder.Append('"');
            lineBuilder.Append('"');
            lineBuilder.Append(m_Separator);

            foreach (string columnName in m_ColumnIdentifiers)
            {
                lineBuilder.Append(columnName);
                lineBuilder.Append(m_Separator);
            }

            return lineBuilder.ToString();
        }

        /// <summary>
        /// An out-of-range index returns an empty string. Otherwise the line starts with the
        /// 1-based row number (index 0 gives 1) followed by five quoted fields. A row that is not
        /// an AlarmHistoryGridItem yields only the number, as in "1,".
        /// </summary>
        public string GetBodyLine(int index)
        {
            if (index < 0 || index >= m_ViewData.GetRowCount())
            {
                return string.Empty;
            }

            AlarmHistoryGridItem item = m_ViewData.RowFromIndex(index) as AlarmHistoryGridItem;

            StringBuilder lineBuilder = new StringBuilder();
            lineBuilder.Append((index + 1));
            lineBuilder.Append(m_Separator);

            if (item != null)
            {
                lineBuilder.Append('"');
                lineBuilder.Append(item.AlarmBufferNumber);
                lineBuilder.Append('"');
                lineBuilder.Append(m_Separator);

                lineBuilder.Append('"');
                lineBuilder.Append(item.Code);
                lineBuilder.Append('"');
                lineBuilder.Append(m_Separator);

                lineBuilder.Append('"');
                lineBuilder.Append(item.Message);
                lineBuilder.Append('"');
                lineBuilder.Append(m_Separator);

                lineBuilder.Append('"');
                lineBuilder.Append(item.TimeReceived);
                lineBuilder.Append('"');
                lineBuilder.Append(m_Separator);

                lineBuilder.Append('"');
                lineBuilder.Append(item.TimeResolved);
                lineBuilder.Append('"');
                lineBuilder.Append(m_Separator);
            }
            return lineBuilder.ToString();
        }

        /// <summary>
        /// Hidden columns are skipped, so the header lists only visible columns.
        /// </summary>
        internal GridCSVBody(IGridColumnHeader columnHeader, IViewData viewData)
        {
            m_ColumnIdentifiers = new List<string>();
            foreach (Column column in columnHeader.Columns)
            {
                if (column.Visible)
                {
                    m_ColumnIdentifiers.Add(column.Identifier);
                }
            }
            m_ViewData = viewData;
            m_BodyLineCount = -1;
        }
    }
}
