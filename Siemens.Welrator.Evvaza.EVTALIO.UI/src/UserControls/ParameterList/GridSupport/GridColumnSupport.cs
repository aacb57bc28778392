/*
 * Defines the eight columns of the parameter grid, along with the painter and editor used for all
 * of them. Number, Label, Value and Unit are always shown and cannot be hidden. DataSetType,
 * AccessLevel, Minimum and Maximum start hidden, and their visibility can be changed. The column
 * names are also the keys in GridCustomViewDataSupport and the name checked by
 * GridCellDescriptionFactory, so renaming a column means changing those too.
 */
using System.Collections.Generic;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellPainters;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;


namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSupport
{
    /// <summary>
    /// This class is the access point for all primitive parameter grid columns,
    /// because it sets all necessary internationalized strings used in the according column infos.
    /// </summary>
    internal class GridColumnSupport : IColumnSupport
    {
        /// <summary>
        /// Every column gets the same left-aligned string painter, whatever columnInfo is passed.
        /// </summary>
        public CellPainter CreatePainter(BrowsableGridColumnInfo columnInfo)
        {
            return new CustomStringCellPainter { TextAlignment = Alignment.Left };
        }

        /// <summary>
        /// Every column gets the same plain string editor, whatever columnInfo is passed.
        /// </summary>
        public CellEditor CreateEditor(BrowsableGridColumnInfo columnInfo)
        {
            return new StringCellEditor();
        }

        public IList<BrowsableGridColumnInfo> ColumnInfos
        {
            // Each read builds new column info objects, so changes to a returned list or its items
            // are not seen by the next read.
            get { return GetColumns(); }
        }

        private IList<BrowsableGridColumnInfo> GetColumns()
        {
            IList<BrowsableGridColumnInfo> columnInfos = new List<BrowsableGridColumnInfo>();

            // Number is the only column with DisplaysHierarchy set, so the row hierarchy is shown
            // in this column.
            var numberColumn = new BrowsableGridColumnInfo
            {
                ColumnName = "Number",
                Caption = new MultiLanguageString("Number", typeof(Resources.Resources)),
                DisplaysHierarchy = true,
                ColumnWidth = 110,
                CanChangeVisibility = false,
                DefaultVisibility = true
            };
            var labelColumn = new BrowsableGridColumnInfo
            {
                ColumnName = "Label",
                Caption = new MultiLanguageString("Label", typeof(Resources.Resources)),
                ColumnWidth = 300,
                CanChangeVisibility = false,
                DefaultVisibility = true
            };
            var valueColumn = new BrowsableGridColumnInfo
            {
                ColumnName = "Value",
                Caption = new MultiLanguageString("Value", typeof(Resources.Resources)),
                ColumnWidth = 300,
                CanChangeVisibility = false,
                DefaultVisibility = true
            };
            var unitColumn = new BrowsableGridColumnInfo
            {
                ColumnName = "Unit",
                Caption = new MultiLanguageString("Unit", typeof(Resources.Resources)),
                ColumnWidth = 300,
                CanChangeVisibility = false,
                DefaultVisibility = true
            };
            // The remaining four columns are optional: hidden by default, 100 wide, and with
            // changeable visibility.
            var dataSetTypeColumn = new BrowsableGridColumnInfo
            {
                ColumnName = "DataSetType",
                Caption = new MultiLanguageString("DataSetType", typeof(Resources.Resources)),
                CanChangeVisibility = true,
                DefaultVisibility = false,
                ColumnWidth = 100
            };
            var accessLevelColumn = new BrowsableGridColumnInfo
            {
                ColumnName = "AccessLevel",
                Caption = new MultiLanguageString("AccessLevel", typeof(Resources.Resources)),
                CanChangeVisibility = true,
                DefaultVisibility = false,
                ColumnWidth = 100
            };
            var minimumColumn = new BrowsableGridColumnInfo
            {
                ColumnName = "Minimum",
                Caption = new MultiLanguageString("Minimum", typeof(Resources.Resources)),
                CanChangeVisibility = true,
                DefaultVisibility = false,
                ColumnWidth = 100,
            };
            var maximumColumn = new BrowsableGridColumnInfo
            {
                ColumnName = "Maximum",
                Caption = new MultiLanguageString("Maximum", typeof(Resources.Resources)),
                CanChangeVisibility = true,
                DefaultVisibility = false,
                ColumnWidth = 100
            };

            // The Number column gets an ascending sorter keyed on its own column name.
            numberColumn.SetAscendingSorter(new BrowsingSorter(
                new SortOrder(numberColumn.ColumnName, SortDirection.Ascending)
            ));

            // The order of the Add calls sets the order of the columns in the returned list.
            columnInfos.Add(numberColumn);
            columnInfos.Add(labelColumn);
            columnInfos.Add(valueColumn);
            columnInfos.Add(unitColumn);
            columnInfos.Add(dataSetTypeColumn);
            columnInfos.Add(accessLevelColumn);
            columnInfos.Add(minimumColumn);
            columnInfos.Add(maximumColumn);

            return columnInfos;
        }

        /// <summary>
        /// No default sorter is supplied; ascending order by number is attached to the Number
        /// column instead.
        /// </summary>
        public IBrowsingSorter DefaultSorter => null;
    }
}
