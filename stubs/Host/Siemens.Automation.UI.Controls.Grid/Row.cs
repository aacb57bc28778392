// Stand-in for the host framework: a row of a grid, by its identifier.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class Row
    {
        public Row(object identifier) { Identifier = identifier; }

        public object Identifier { get; }
    }
}
