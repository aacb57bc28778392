/*
 * Adapts one domain variant, and lazily its children, to the tree view. The TreeNode property
 * builds the visible node on first use and rebuilds it after disposal. Child adapters are made on
 * first demand, keeping only SimpleVariant children. GetAdapterFromHierarchy walks them by index
 * path. ScrollableNodeCount sums the rows an expanded subtree occupies, and Clear releases the
 * node and the whole child tree so it is rebuilt next time.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.SecondaryNavigation
{
    internal class TreeNodeAdapter
    {
        private IList<TreeNodeAdapter> m_ChildNodeAdapter;
        private TreeNode m_Node;

        public TreeNodeAdapter(IDomainVariant domainVariant)
        {
            DomainVariant = domainVariant;            
        }

        public bool Expanded { get; set; }

        public IDomainVariant DomainVariant { get; private set; }

        public TreeNode TreeNode
        {
            get
            {
                // A disposed node is rebuilt rather than returned, and the stored Expanded flag is
                // reapplied so a recreated node keeps its expand state.
                if (m_Node == null || m_Node.IsDisposed)
                {
                    m_Node = new TreeNode(DomainVariant.Label, TreeViewNodeType.StaticNode)
                    {
                        Tag = DomainVariant, 
                        MultiLanguageText = new Siemens.Automation.Basics.MultiLanguageString(DomainVariant.Label, DomainVariant.Name),
                        ShowExpandCollapseArrowAlways = false
                    };
                    if (Expanded)
                        m_Node.Expand();
                }

                return m_Node;
            }
        }

        public int ChildNodeCount
        {
            get
            {
                // Reading the count is enough to build the child adapters, so a caller can ask
                // before any child is opened.
                if (m_ChildNodeAdapter == null)
                    CreateChildNodesAdapter();
                return m_ChildNodeAdapter.Count;
            }
        }

        /// <summary>
        /// Each index selects a visible child of the previous level, so [2, 0] means the first
        /// child of this node's third child. An empty path returns this adapter, and an index past
        /// the end returns null.
        /// </summary>
        public TreeNodeAdapter GetAdapterFromHierarchy(ReadOnlyCollection<int> hierarchyIndices)
        {
            var currNode = this;
            var result = currNode;
            foreach (var index in hierarchyIndices)
            {
                result = currNode.GetChildAt(index);
                if (result == null)
                    return null;

                currNode = result;
            }
            return result;
        }

        public int ScrollableNodeCount
        {
            get
            {
                // A collapsed node contributes no rows below itself. Only children already built
                // are counted, so this never builds adapters.
                if (!Expanded) 
                    return 0;

                int count = 0;
                if (m_ChildNodeAdapter != null)
                {
                    foreach (var child in m_ChildNodeAdapter)
                    {
                        // Each child counts as one row plus the rows of its own expanded subtree.
                        count += 1 + child.ScrollableNodeCount;
                    }
                }
                return count;
            }
        }

        public void Clear()
        {
            // The tag is cleared before dropping the node, so the node no longer points at the
            // domain variant. The recursion resets every descendant, and the next access rebuilds
            // everything.
            if (m_Node != null)
            {
                m_Node.Tag = null;
                m_Node= null;
            }
            if (m_ChildNodeAdapter != null)
            {
                foreach (var child in m_ChildNodeAdapter)
                    child.Clear();
            }
            m_ChildNodeAdapter = null;
        }

        private TreeNodeAdapter GetChildAt(int index)
        {
            if (m_ChildNodeAdapter == null)
                CreateChildNodesAdapter();

            if (m_ChildNodeAdapter.Count <= index)
                return null;

            return m_ChildNodeAdapter[index];
        }

        private void CreateChildNodesAdapter()
        {
            m_ChildNodeAdapter = new List<TreeNodeAdapter>();
            // The variant must be an INestedVariant; the cast throws otherwise. Child indices
            // therefore count only the kept children, not the variant's full child list.
            foreach (IDomainVariant domainVariant in ((INestedVariant)DomainVariant).Children)
            {
                if (ShouldElementBeVisible(domainVariant))
                {
                    m_ChildNodeAdapter.Add(new TreeNodeAdapter(domainVariant));
                }
            }
        }

        private bool ShouldElementBeVisible(IDomainVariant domainVariant ) 
        {
            if (domainVariant.SymbolType == BL.ModelLayer.Enumeration.SymbolType.SimpleVariant)
                return true;

            return false;
        }
    }
}
