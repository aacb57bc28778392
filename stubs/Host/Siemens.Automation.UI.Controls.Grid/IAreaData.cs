// Stand-in for the host framework: the cell descriptions of a grid area, by column and row identifier.

namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IAreaData
    {
        CellDescription this[string columnIdentifier, object rowIdentifier] { get; }
    }
}
