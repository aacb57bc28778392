// Stand-in for the host framework: the child nodes of a host tree node (or of the tree); kept in step with the WinForms nodes shown.
using System.Collections.ObjectModel;

namespace Siemens.Automation.UI.Controls
{
    public class TreeNodeCollection : Collection<TreeNode>
    {
        private readonly System.Windows.Forms.TreeNodeCollection m_Shown;

        /// <summary>The children of the owner node.</summary>
        public TreeNodeCollection(TreeNode owner) : this(((System.Windows.Forms.TreeNode)owner).Nodes) { Owner = owner; }

        internal TreeNodeCollection(System.Windows.Forms.TreeNodeCollection shown) { m_Shown = shown; }

        public TreeNode Owner { get; }

        protected override void InsertItem(int index, TreeNode item)
        {
            base.InsertItem(index, item);
            m_Shown.Insert(index, item);
        }

        protected override void RemoveItem(int index)
        {
            m_Shown.Remove(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            m_Shown.Clear();
            base.ClearItems();
        }
    }
}
