/*
 * Records tree state from the tree's own events and replays it after a rebuild. Expand and
 * collapse events add or remove the node variant's name in a set, and selection changes store the
 * selected name. TryRestoreTreeState walks every node, expands the remembered ones and reselects
 * the stored one. m_Restoring is raised during that walk, so the Expand and selection calls it
 * makes do not alter the recorded state. Nodes are matched only by IDomainVariant name, so nodes
 * sharing a name count as one.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.SecondaryNavigation
{
    /// <summary>
    /// Remembers which menus of the tree are expanded and which one is selected (by the variant's name),
    /// so the state can be restored after the tree was rebuilt.
    /// </summary>
    internal class TreeViewStateTracker
    {
        private readonly TreeView m_TreeView;
        private readonly HashSet<string> m_Expanded = new HashSet<string>();
        private string m_Selected;
        private bool m_Restoring;

        public TreeViewStateTracker(TreeView treeView, IGenericServiceProvider serviceProvider)
        {
            m_TreeView = treeView;
            m_TreeView.AfterExpand += (s, e) => Track(e.Node, true);
            m_TreeView.AfterCollapse += (s, e) => Track(e.Node, false);
            m_TreeView.SelectionChanged += OnSelectionChanged;
        }

        /// <summary>
        /// Returns null for a null node or a Tag that is not an IDomainVariant; such nodes are
        /// never recorded.
        /// </summary>
        private static string NameOf(System.Windows.Forms.TreeNode node) => (node?.Tag as IDomainVariant)?.Name;

        private void Track(System.Windows.Forms.TreeNode node, bool expanded)
        {
            string name = NameOf(node);
            if (m_Restoring || name == null)
                return;
            if (expanded)
                m_Expanded.Add(name);
            else
                m_Expanded.Remove(name);
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (!m_Restoring)
                m_Selected = NameOf(m_TreeView.SelectedNode) ?? m_Selected;
        }

        /// <summary>Expands the remembered menus and selects the remembered one; false when that one is gone.</summary>
        public bool TryRestoreTreeState()
        {
            m_Restoring = true;
            System.Windows.Forms.TreeNode selected = null;
            // Uses an explicit stack, and children are pushed after their parent is handled, so
            // nested nodes are visited too; with duplicate names, the last match popped becomes
            // the selection.
            var pending = new Stack<System.Windows.Forms.TreeNode>();
            foreach (System.Windows.Forms.TreeNode node in m_TreeView.Nodes)
                pending.Push(node);
            while (pending.Count > 0)
            {
                System.Windows.Forms.TreeNode node = pending.Pop();
                string name = NameOf(node);
                if (name != null && m_Expanded.Contains(name))
                    node.Expand();
                if (name != null && name == m_Selected)
                    selected = node;
                foreach (System.Windows.Forms.TreeNode child in node.Nodes)
                    pending.Push(child);
            }
            if (selected != null)
                m_TreeView.SelectedNode = selected;
            m_Restoring = false;
            // True when the remembered node was found or nothing was ever selected; if the
            // remembered name "X" is gone after the rebuild, this returns false and the selection
            // is left untouched.
            return selected != null || m_Selected == null;
        }
    }
}
