// Stand-in for the host framework: the columns of a grid, by index or identifier.
using System.Collections.ObjectModel;
using System.Linq;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ColumnCollection : Collection<Column>, IColumnAccess
    {
        public Column this[string identifier] => this.FirstOrDefault(c => c.Identifier == identifier);
        public int IndexOf(string identifier) => IndexOf(this[identifier]);
    }
}
