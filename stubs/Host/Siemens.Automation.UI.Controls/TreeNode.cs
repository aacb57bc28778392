// Stand-in for the host framework: a node of the host's tree view, a WinForms tree node of a kind (static, read-only, other).
using Siemens.Automation.Basics;

namespace Siemens.Automation.UI.Controls
{
    public class TreeNode : System.Windows.Forms.TreeNode
    {
        public TreeNode(string text, TreeViewNodeType nodeType) : base(text) { NodeType = nodeType; }

        private TreeNodeCollection m_Nodes;

        public TreeViewNodeType NodeType { get; }

        public new TreeNodeCollection Nodes
        {
            get => m_Nodes ?? (m_Nodes = new TreeNodeCollection(base.Nodes));
            set => m_Nodes = value;
        }
        public bool ShowExpandCollapseArrowAlways { get; set; }
        /// <summary>A node removed from its tree for good.</summary>
        public bool IsDisposed { get; private set; }

        public MultiLanguageString MultiLanguageText
        {
            get => Text;
            set => Text = value?.ToString();
        }

        public void Dispose()
        {
            Remove();
            IsDisposed = true;
        }
    }
}
