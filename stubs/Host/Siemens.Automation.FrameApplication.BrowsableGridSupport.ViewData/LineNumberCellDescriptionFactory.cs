// Stand-in for the host framework: describes the cells of a grid's line-number column: each row's number, counted from 1.
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData
{
    public class LineNumberCellDescriptionFactory : ICellDescriptionFactory
    {
        private readonly string m_ColumnIdentifier;

        public LineNumberCellDescriptionFactory(string columnIdentifier) { m_ColumnIdentifier = columnIdentifier; }

        public bool IsResponsible(IViewData viewData, string columnIdentifier, IBrowsable rowIdentifier) => columnIdentifier == m_ColumnIdentifier;

        public CellDescription CreateCellDescription(IViewData viewData, string columnIdentifier, IBrowsable rowIdentifier) =>
            new CellDescription { Value = BuildPropertyValue(viewData.IndexFromRow(rowIdentifier) + 1) };

        protected virtual string BuildPropertyValue(int lineNumber) => lineNumber.ToString();
    }
}
