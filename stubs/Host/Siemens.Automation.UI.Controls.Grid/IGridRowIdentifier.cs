// Stand-in for the host framework: identifies a grid row by a unique id.

namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IGridRowIdentifier
    {
        int GetUniqueRowID();
    }
}
