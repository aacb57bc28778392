/*
 * Describes the nine columns of the traversing block grid: name, localized caption, width and
 * fixed visibility. The list is filled once in the constructor and handed to the grid through the
 * explicit IColumnSupport members. Column names must match the ColoumnName values of the data
 * model and the keys of the view data factory mapping, since cells are looked up by those names.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridSupport
{
    /// <summary>
    /// Creates the set of columns in Program Structure Editor 
    /// </summary>
    internal class GridColumnSupport : IColumnSupport
    {
        /// <summary>
        /// Both this public property and the explicit interface member return null, so no default
        /// sorter is supplied for the grid.
        /// </summary>
        public IBrowsingSorter DefaultSorter => null;
        /// <summary>
        /// ColumnInfos returns this same list instance, so anything that changes it after
        /// construction changes the columns the grid receives.
        /// </summary>
        public IList<BrowsableGridColumnInfo> m_ColumnInfos = new List<BrowsableGridColumnInfo>();

        public GridColumnSupport()
        {
            // This is the only caller. Each call appends nine columns, so calling it a second time
            // would duplicate them.
            GetColumns();
        }

        private void GetColumns()
        {
            // Job, Mode and Transition get width 150, Acceleration and Deceleration get 100, and
            // the rest get 80. All nine are visible by default and their visibility cannot be
            // changed.
            var col0 = new BrowsableGridColumnInfo
            {
                ColumnName = "Job",
                Caption = new MultiLanguageString("Job", typeof(V90PNResources)),
                ColumnWidth = 150,
                CanChangeVisibility = false, DefaultVisibility = true
            };

            var col1 = new BrowsableGridColumnInfo
            {
                ColumnName = "Parameter",
                Caption = new MultiLanguageString("Parameter", typeof(V90PNResources)),
                ColumnWidth = 80,
                CanChangeVisibility = false,DefaultVisibility = true
            };

            var col2 = new BrowsableGridColumnInfo
            {
                ColumnName = "Mode",
                Caption = new MultiLanguageString("Mode", typeof(V90PNResources)),
                ColumnWidth = 150,
                CanChangeVisibility = false, DefaultVisibility = true,
            };

            var col3 = new BrowsableGridColumnInfo
            {
                ColumnName = "Position",
                Caption = new MultiLanguageString("Position", typeof(V90PNResources)),
                ColumnWidth = 80,
                CanChangeVisibility = false, DefaultVisibility = true
            };

            var col4 = new BrowsableGridColumnInfo
            {
                ColumnName = "Velocity",
                Caption = new MultiLanguageString("Velocity", typeof(V90PNResources)),
                ColumnWidth = 80,
                CanChangeVisibility = false,DefaultVisibility = true
            };

            var col5 = new BrowsableGridColumnInfo
            {
                ColumnName = "Acceleration",
                Caption = new MultiLanguageString("Acceleration", typeof(V90PNResources)),
                ColumnWidth = 100,
                CanChangeVisibility = false,DefaultVisibility = true
            };

            var col6 = new BrowsableGridColumnInfo
            {
                ColumnName = "Deceleration",
                Caption = new MultiLanguageString("Deceleration", typeof(V90PNResources)),
                ColumnWidth = 100,
                CanChangeVisibility = false, DefaultVisibility = true
            };

            var col7 = new BrowsableGridColumnInfo
            {
                ColumnName = "Transition",
                Caption = new MultiLanguageString("Transition", typeof(V90PNResources)),
                ColumnWidth = 150,
                CanChangeVisibility = false, DefaultVisibility = true
            };

            var col8 = new BrowsableGridColumnInfo
            {
                ColumnName = "Hide",
                Caption = new MultiLanguageString("Hide", typeof(V90PNResources)),
                ColumnWidth = 80,
                CanChangeVisibility = false, DefaultVisibility = true
            };

            // These calls fix the order of the list, which follows the same sequence as the
            // columns built in CreateColoumDetails.
            m_ColumnInfos.Add(col0);
            m_ColumnInfos.Add(col1);
            m_ColumnInfos.Add(col2);
            m_ColumnInfos.Add(col3);
            m_ColumnInfos.Add(col4);
            m_ColumnInfos.Add(col5);
            m_ColumnInfos.Add(col6);
            m_ColumnInfos.Add(col7);
            m_ColumnInfos.Add(col8);
        }

        IList<BrowsableGridColumnInfo> IColumnSupport.ColumnInfos => m_ColumnInfos;
        IBrowsingSorter IColumnSupport.DefaultSorter => null;
        /// <summary>
        /// No custom painter or editor is created: both methods return null for every column info.
        /// </summary>
        CellPainter IColumnSupport.CreatePainter(BrowsableGridColumnInfo columnInfo)
        {
            return null;
        }

        CellEditor IColumnSupport.CreateEditor(BrowsableGridColumnInfo columnInfo)
        {
            return null;
        }
    }
}
