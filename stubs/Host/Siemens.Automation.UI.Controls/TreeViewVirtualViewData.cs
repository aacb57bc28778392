// Stand-in for the host framework: the data of a tree view in virtual mode: nodes and child counts by their index path.
using System;
using System.Collections.ObjectModel;

namespace Siemens.Automation.UI.Controls
{
    public abstract class TreeViewVirtualViewData : IDisposable
    {
        /// <summary>The node at the index path (the root's children have paths of length 1).</summary>
        public abstract TreeNode GetNode(ReadOnlyCollection<int> hierarchyIndices);

        /// <summary>The number of children of the node at the index path (the empty path is the root).</summary>
        public abstract int GetChildNodeCount(ReadOnlyCollection<int> hierarchyIndices);

        /// <summary>Raised when the tree must fetch its nodes again.</summary>
        public event EventHandler DataChanged;

        protected void OnDataChanged() => DataChanged?.Invoke(this, EventArgs.Empty);

        public virtual void Dispose() { }
    }
}
