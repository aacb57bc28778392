// Stand-in for the host framework: the host's tree view, a WinForms tree view that in virtual mode takes its nodes from virtual view data.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Siemens.Automation.UI.Controls
{
    public class TreeView : System.Windows.Forms.TreeView
    {
        private TreeViewVirtualViewData m_VirtualViewData;
        private bool m_VirtualMode;
        private TreeNodeCollection m_Nodes;
        private System.Windows.Forms.TreeNode m_Selected;

        /// <summary>The tree's nodes; a collection owned by a node shows that node as the root with the collection below it.</summary>
        public new TreeNodeCollection Nodes
        {
            get => m_Nodes ?? (m_Nodes = new TreeNodeCollection(base.Nodes));
            set
            {
                base.Nodes.Clear();
                if (value?.Owner != null)
                    base.Nodes.Add(value.Owner);
                m_Nodes = value;
            }
        }

        /// <summary>The selected node; it stays selected when the tree's window is gone (e.g. after its modal dialog closed: Mono's
        /// tree view then answers the node selected before its window was made).</summary>
        public new System.Windows.Forms.TreeNode SelectedNode
        {
            get => IsHandleCreated ? base.SelectedNode : m_Selected;
            set => base.SelectedNode = m_Selected = value;
        }

        public bool AdaptiveHorizontalScroll { get; set; }
        public bool AllowRunTimeDataValidation { get; set; }
        public Color SeparatorLineColor { get; set; }
        public bool ShowSelectionAlways { get => !HideSelection; set => HideSelection = !value; }

        public TreeViewVirtualViewData VirtualViewData
        {
            get => m_VirtualViewData;
            set
            {
                if (m_VirtualViewData != null)
                    m_VirtualViewData.DataChanged -= OnVirtualDataChanged;
                m_VirtualViewData = value;
                if (m_VirtualViewData != null)
                    m_VirtualViewData.DataChanged += OnVirtualDataChanged;
                FillFromVirtualData();
            }
        }

        public bool VirtualMode
        {
            get => m_VirtualMode;
            set
            {
                m_VirtualMode = value;
                FillFromVirtualData();
            }
        }

        public event EventHandler SelectionChanged;
        public new event EventHandler<TreeViewEventArgs> AfterExpand;
        public new event EventHandler<TreeViewEventArgs> AfterCollapse;

        protected override void OnAfterSelect(System.Windows.Forms.TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            m_Selected = e.Node;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnAfterExpand(System.Windows.Forms.TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            AfterExpand?.Invoke(this, new TreeViewEventArgs(e.Node));
        }

        protected override void OnAfterCollapse(System.Windows.Forms.TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            AfterCollapse?.Invoke(this, new TreeViewEventArgs(e.Node));
        }

        private void OnVirtualDataChanged(object sender, EventArgs e) => FillFromVirtualData();

        /// <summary>In virtual mode the nodes are fetched from the virtual data, path by path.</summary>
        private void FillFromVirtualData()
        {
            if (!m_VirtualMode || m_VirtualViewData == null)
                return;
            BeginUpdate();
            base.Nodes.Clear();
            Fill(base.Nodes, new List<int>());
            EndUpdate();
        }

        private void Fill(System.Windows.Forms.TreeNodeCollection nodes, List<int> path)
        {
            int count = m_VirtualViewData.GetChildNodeCount(new ReadOnlyCollection<int>(path));
            for (int i = 0; i < count; i++)
            {
                var childPath = new List<int>(path) { i };
                TreeNode node = m_VirtualViewData.GetNode(new ReadOnlyCollection<int>(childPath));
                if (node == null)
                    continue;
                node.Remove();
                var shown = (System.Windows.Forms.TreeNode)node;
                shown.Nodes.Clear();
                nodes.Add(shown);
                Fill(shown.Nodes, childPath);
            }
        }
    }
}
