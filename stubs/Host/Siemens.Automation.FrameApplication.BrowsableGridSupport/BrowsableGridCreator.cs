// Stand-in for the host framework: builds a grid from the supports a support provider hands out: columns, view data, layout.
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public static class BrowsableGridCreator
    {
        public static Grid CreateGrid(IWorkingContext workingContext, IServiceProvider supportProvider, Supports supports)
        {
            var grid = new Grid();
            UpdateGrid(grid, workingContext, supportProvider, supports);
            return grid;
        }

        /// <summary>Rebuilds the grid: the column support's columns, the view data of the custom view-data support, then the layout.</summary>
        public static void UpdateGrid(Grid grid, IWorkingContext workingContext, IServiceProvider supportProvider, Supports supports)
        {
            var columnSupport = (IColumnSupport)supportProvider.GetService(typeof(IColumnSupport));
            var browsingSupport = (IBrowsingSupport)supportProvider.GetService(typeof(IBrowsingSupport));
            var viewDataSupport = (ICustomViewDataSupport)supportProvider.GetService(typeof(ICustomViewDataSupport));
            var initialization = (IInitializationSupport)supportProvider.GetService(typeof(IInitializationSupport));
            grid.BeginUpdate();
            grid.Create(null);
            grid.RowHeader.RowHeaderVisible = (supports & Supports.NumberColumn) != 0;
            foreach (BrowsableGridColumnInfo info in columnSupport.ColumnInfos)
            {
                Column column = grid.AddColumn(info.ColumnName);
                column.Caption = info.Caption?.ToString() ?? info.ColumnName;
                column.Width = info.ColumnWidth;
                column.Visible = info.DefaultVisibility;
                column.Painter = columnSupport.CreatePainter(info);
                column.Editor = columnSupport.CreateEditor(info);
            }
            grid.Body.GridData = viewDataSupport != null
                ? viewDataSupport.Create(columnSupport, browsingSupport)
                : ViewData.StandardViewDataFactory.Create(columnSupport, browsingSupport, null);
            initialization?.SetLayout(grid);
            grid.EndUpdate();
        }
    }
}
