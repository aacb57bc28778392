// Stand-in for the host framework: the view data of a browsable grid: one row per root browsable (children below in the hierarchy), one column per column info.
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData
{
    public static class StandardViewDataFactory
    {
        public static IViewData Create(IColumnSupport columnSupport, IBrowsingSupport browsingSupport, IDictionary<string, ICellDescriptionFactory> cellDescriptionFactories) =>
            new BrowsableViewData(columnSupport, browsingSupport, cellDescriptionFactories);

        private sealed class BrowsableViewData : global::Siemens.Automation.FrameApplication.GridView.BrowsableObjectView.BrowsableViewData
        {
            private readonly IBrowsingSupport m_BrowsingSupport;
            private readonly IDictionary<string, ICellDescriptionFactory> m_Factories;

            public BrowsableViewData(IColumnSupport columnSupport, IBrowsingSupport browsingSupport, IDictionary<string, ICellDescriptionFactory> factories)
            {
                m_BrowsingSupport = browsingSupport;
                m_Factories = factories ?? new Dictionary<string, ICellDescriptionFactory>();
                foreach (BrowsableGridColumnInfo column in columnSupport.ColumnInfos)
                    AddColumn(column.ColumnName, column.ColumnName);
                object previous = AreaDescription.TopRow;
                foreach (IBrowsable root in browsingSupport.RootObjects)
                {
                    InsertRow(previous, true, root, null);
                    Collection.Add(root);
                    ((ArrayList)RowCellAssoc[root]).Add(root);
                    AddChildren(root);
                    previous = root;
                }
            }

            private void AddChildren(IBrowsable parent)
            {
                IBrowsableProvider provider = m_BrowsingSupport.BrowsableProvider;
                if (provider == null || !provider.HasChildren(parent))
                    return;
                var children = new ArrayList();
                foreach (IBrowsable child in provider.GetChildren(parent))
                {
                    children.Add(child);
                    RowCellAssoc[child] = new ArrayList { child };
                    AddChildren(child);
                }
                HierarchyAssociation[parent] = children;
            }

            /// <summary>The row header's cell as the factory registered for it describes it.</summary>
            public override object LineNumber(object rowIdentifier) =>
                m_Factories.ContainsKey(Grid.RowHeaderColumn) ? CellDescriptionFactory(null, null, Grid.RowHeaderColumn, rowIdentifier).DisplayValue : null;

            /// <summary>A column's registered factory describes the cell where it is responsible; else the browsable's property adapter is shown.</summary>
            public override CellDescription CellDescriptionFactory(ObjectAttribute objAttribute, ItemHashtable itemHash, string colIdent, object rowIdent)
            {
                var browsable = rowIdent as IBrowsable;
                if (m_Factories.TryGetValue(colIdent, out ICellDescriptionFactory factory) && factory.IsResponsible(this, colIdent, browsable))
                    return factory.CreateCellDescription(this, colIdent, browsable);
                return new CellDescription(new BrowsableAttribute(browsable, colIdent));
            }
        }
    }
}
