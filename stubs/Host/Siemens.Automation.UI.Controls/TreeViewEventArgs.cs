// Stand-in for the host framework: tells of a node of the host's tree view that was expanded, collapsed or selected.
namespace Siemens.Automation.UI.Controls
{
    public class TreeViewEventArgs : System.Windows.Forms.TreeViewEventArgs
    {
        public TreeViewEventArgs(System.Windows.Forms.TreeNode node) : base(node) { }
    }
}
