// Stand-in for the host framework: the operations on a grid part (rebuilding it from its view data).

namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IGridOperation
    {
        void Rebuild();
    }
}
