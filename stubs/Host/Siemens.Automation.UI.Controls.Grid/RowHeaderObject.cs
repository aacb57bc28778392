// Stand-in for the host framework: the header of a grid row, kept with the row's cells.
namespace Siemens.Automation.UI.Controls.Grid
{
    public class RowHeaderObject
    {
        public RowHeaderObject(object rowHeader) { RowHeader = rowHeader; }

        public object RowHeader { get; }
        public override string ToString() => RowHeader?.ToString() ?? string.Empty;
    }
}
