// Stand-in for the host framework: the content of a grid row's header cell.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class RowHeaderObject
    {
        public RowHeaderObject(object header) { Header = header; }

        public object Header { get; }
        public override string ToString() => Header?.ToString() ?? string.Empty;
    }
}
