// Stand-in for the host framework: the columns of a grid body, by identifier and by index.
using System.Collections;

namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IColumnAccess : IEnumerable
    {
        Column this[string columnIdentifier] { get; }
        Column this[int columnIndex] { get; }
        int Count { get; }
        int IndexOf(string columnIdentifier);
        int IndexOf(Column column);
    }
}
