// Stand-in for the host framework: the rows and columns a grid shows: columns read a named property of each row's first data object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ViewData : IViewData, IDisposable, IRowHierarchyStateChangeEvents
    {
        private readonly List<object> m_Rows = new List<object>();
        private readonly Dictionary<string, string> m_ColumnFields = new Dictionary<string, string>();
        private readonly HashSet<object> m_Expanded = new HashSet<object>();

        /// <summary>Per row identifier the ArrayList of its data objects; the first one feeds the columns.</summary>
        public Hashtable RowCellAssoc { get; } = new Hashtable();
        /// <summary>Per parent row identifier the ArrayList of its child rows.</summary>
        protected Hashtable HierarchyAssociation { get; } = new Hashtable();

        /// <summary>A column shows the property fieldName of each row's data object.</summary>
        protected void AddColumn(string columnIdentifier, string fieldName, object cellPrototype = null, int flags = 0) =>
            m_ColumnFields[columnIdentifier] = fieldName;

        /// <summary>Inserts a row after (directionFlag) or before the starting row; TopRow/BottomRow put it first/last.</summary>
        public virtual IAreaData InsertRow(object startingRowIdentifier, bool directionFlag, object newRowIdentifier, IList unaffectedColumns)
        {
            int index;
            if (startingRowIdentifier is Row row)
                startingRowIdentifier = row.Identifier;
            if (startingRowIdentifier == AreaDescription.TopRow)
                index = 0;
            else if (startingRowIdentifier == AreaDescription.BottomRow || startingRowIdentifier == null)
                index = m_Rows.Count;
            else
            {
                index = m_Rows.IndexOf(startingRowIdentifier);
                index = index < 0 ? m_Rows.Count : index + (directionFlag ? 1 : 0);
            }
            m_Rows.Insert(index, newRowIdentifier);
            RowCellAssoc[newRowIdentifier] = new ArrayList();
            return RetrieveAreaData(new AreaDescription(AreaDescription.AllColumns, new[] { newRowIdentifier }));
        }

        /// <summary>Deletes the given rows (an object[]) or, for AreaDescription.AllRows, all rows; a derived data's DeleteRows(object[]) is not asked.</summary>
        public void DeleteRows(object rowIdentifiers) =>
            RemoveRows(rowIdentifiers == AreaDescription.AllRows ? m_Rows.ToArray() : (object[])rowIdentifiers);

        /// <summary>The grid deletes rows the user deleted.</summary>
        public virtual void DeleteRows(object[] rowIdentifiers) => RemoveRows(rowIdentifiers);

        private void RemoveRows(object[] rowIdentifiers)
        {
            foreach (object row in rowIdentifiers)
            {
                m_Rows.Remove(row);
                RowCellAssoc.Remove(row);
                HierarchyAssociation.Remove(row);
            }
        }

        /// <summary>Drops all rows.</summary>
        public virtual void Refresh()
        {
            m_Rows.Clear();
            RowCellAssoc.Clear();
        }

        /// <summary>Describes one cell; the default shows the content as it is.</summary>
        public virtual CellDescription CellDescriptionFactory(ObjectAttribute objAttribute, ItemHashtable itemHash, string colIdent, object rowIdent) =>
            new CellDescription(objAttribute);

        /// <summary>The row header's line number of a row where the data describes it (a line-number cell description factory), else null.</summary>
        public virtual object LineNumber(object rowIdentifier) => null;

        public int GetRowCount() => m_Rows.Count;
        public object RowFromIndex(int index) => index >= 0 && index < m_Rows.Count ? m_Rows[index] : null;
        public int IndexFromRow(object rowIdentifier) => m_Rows.IndexOf(rowIdentifier);

        public IAreaData RetrieveAreaData(AreaDescription area)
        {
            IEnumerable<string> columns = area.ColumnIdentifiers as IEnumerable<string> ?? m_ColumnFields.Keys;
            IEnumerable rows = area.RowIdentifiers as IEnumerable ?? m_Rows;
            var data = new AreaData();
            foreach (object row in rows)
            {
                var items = new ItemHashtable();
                var cells = RowCellAssoc[row] as ArrayList;
                object owner = cells != null && cells.Count > 0 ? cells[0] : row;
                items[row] = owner;
                foreach (string column in columns)
                {
                    m_ColumnFields.TryGetValue(column, out string field);
                    data[column, row] = CellDescriptionFactory(new ObjectAttribute(owner, field ?? column), items, column, row);
                }
            }
            return data;
        }

        public virtual T GetService<T>() where T : class => this as T;

        public bool HasChildRow(object rowIdentifier) => HierarchyAssociation[rowIdentifier] is ICollection children && children.Count > 0;
        public IList GetAllChildren(object rowIdentifier) => HierarchyAssociation[rowIdentifier] as IList ?? new ArrayList();
        public object GetParent(object rowIdentifier) =>
            HierarchyAssociation.Keys.Cast<object>().FirstOrDefault(p => HierarchyAssociation[p] is IList c && c.Contains(rowIdentifier));

        public int GetHierarchyLevel(object rowIdentifier)
        {
            int level = 1;
            for (object parent = GetParent(rowIdentifier); parent != null; parent = GetParent(parent))
                level++;
            return level;
        }

        public bool IsRowExpanded(object rowIdentifier) => m_Expanded.Contains(rowIdentifier);
        public bool IsRowCollapsed(object rowIdentifier) => HasChildRow(rowIdentifier) && !m_Expanded.Contains(rowIdentifier);

        /// <summary>Expands a row; returns the number of child rows shown.</summary>
        public int ExpandRow(object rowIdentifier)
        {
            m_Expanded.Add(rowIdentifier);
            Expanded?.Invoke(this, new RowHierarchyStateChangeEventArgs(rowIdentifier));
            return GetAllChildren(rowIdentifier).Count;
        }

        public int CollapseRow(object rowIdentifier)
        {
            m_Expanded.Remove(rowIdentifier);
            Collapsed?.Invoke(this, new RowHierarchyStateChangeEventArgs(rowIdentifier));
            return GetAllChildren(rowIdentifier).Count;
        }

        public event EventHandler<RowHierarchyStateChangeEventArgs> Expanded;
        public event EventHandler<RowHierarchyStateChangeEventArgs> Collapsed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }

        private sealed class AreaData : IAreaData
        {
            private readonly Dictionary<Tuple<string, object>, CellDescription> m_Cells = new Dictionary<Tuple<string, object>, CellDescription>();

            public CellDescription this[string columnIdentifier, object rowIdentifier]
            {
                get => m_Cells.TryGetValue(Tuple.Create(columnIdentifier, rowIdentifier), out CellDescription cell) ? cell : null;
                set => m_Cells[Tuple.Create(columnIdentifier, rowIdentifier)] = value;
            }
        }
    }
}
