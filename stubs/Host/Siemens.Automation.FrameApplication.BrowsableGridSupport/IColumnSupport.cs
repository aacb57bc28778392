// Stand-in for the host framework: the columns of a browsable grid and their painters and editors.
using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public interface IColumnSupport
    {
        IList<BrowsableGridColumnInfo> ColumnInfos { get; }
        IBrowsingSorter DefaultSorter { get; }
        CellPainter CreatePainter(BrowsableGridColumnInfo columnInfo);
        CellEditor CreateEditor(BrowsableGridColumnInfo columnInfo);
    }
}
