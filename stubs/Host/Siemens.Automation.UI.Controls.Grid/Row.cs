// Stand-in for the host framework: a row of a grid, by its identifier.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class Row
    {
        public Row(object identifier) { Identifier = identifier; }

        public object Identifier { get; }
        /// <summary>Where the row starts below the grid's top, and its height.</summary>
        public int YOffset { get; set; }
        public int Height { get; set; } = 20;
    }
}
