// Stand-in for the host framework: a grid part that may show a context menu.
namespace Siemens.Automation.UI.Controls.Grid
{
    public interface IContextMenuBase
    {
        bool DisplayContextMenu { get; set; }
    }
}
