using System.Collections.ObjectModel;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.SecondaryNavigation
{
    /// <summary>
    /// The menu tree of the parameter list in virtual mode: the nodes come from node adapters over the
    /// root variant's nested menus, fetched by their index path.
    /// </summary>
    internal class TreeViewVirtualData : TreeViewVirtualViewData
    {
        private readonly TreeNodeAdapter m_Root;

        public TreeViewVirtualData(IDomainVariant rootVariant, IGenericServiceProvider serviceProvider)
        {
            m_Root = new TreeNodeAdapter(rootVariant) { Expanded = true };
        }

        public override TreeNode GetNode(ReadOnlyCollection<int> hierarchyIndices) =>
            m_Root.GetAdapterFromHierarchy(hierarchyIndices)?.TreeNode;

        public override int GetChildNodeCount(ReadOnlyCollection<int> hierarchyIndices) =>
            m_Root.GetAdapterFromHierarchy(hierarchyIndices)?.ChildNodeCount ?? 0;

        /// <summary>Drops the adapters so the tree is built again from the (cleared) root variant.</summary>
        public void ForceRefresh()
        {
            m_Root.Clear();
            OnDataChanged();
        }

        public override void Dispose()
        {
            m_Root.Clear();
            base.Dispose();
        }
    }
}
