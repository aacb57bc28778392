// Stand-in for the host framework: a column of an auto-completion list.

namespace Siemens.Automation.Basics.DataBinding
{
    public class AutoCompleteSolutionColumn
    {
        public AutoCompleteSolutionColumn(string columnName, AutoCompleteSolutionColumnType columnType)
        {
            ColumnName = columnName;
            ColumnType = columnType;
        }

        public string ColumnName { get; }
        public AutoCompleteSolutionColumnType ColumnType { get; }
        public int ColumnWidth { get; set; } = 100;
    }
}
