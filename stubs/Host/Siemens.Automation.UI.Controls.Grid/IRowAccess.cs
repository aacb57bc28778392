// Stand-in for the host framework: the rows of a grid part, by position.
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.UI.Controls.Grid
{
    /// <summary>The default input row, where the grid has one, is the last row; its identifier is AreaDescription.BottomRow.</summary>
    public interface IRowAccess
    {
        int Count { get; }
        Row this[int index] { get; }
        /// <summary>The position of the row with this identifier, or -1.</summary>
        int IndexOf(object rowIdentifier);
        /// <summary>The identifiers of the grid data's rows (without the default input row).</summary>
        List<object> Identifiers { get; }
    }

    internal sealed class RowAccess : List<Row>, IRowAccess
    {
        public int IndexOf(object rowIdentifier) => FindIndex(r => Equals(r.Identifier, rowIdentifier));
        public List<object> Identifiers => this.Select(r => r.Identifier).Where(r => r != AreaDescription.BottomRow).ToList();
    }
}
