/*
 * Builds the grid's view data by mapping each column name to the factory that describes its cells.
 * It then passes the columns, the browsing support and this mapping to the standard view data
 * factory.
 */
using System.Collections.Generic;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridSupport
{
    /// <summary>
    /// Defines the pattern to create the View Data for the Program Strucure editor
    /// </summary>
    internal class GridCustomViewDataSupport : AbstractCustomViewDataSupport
    {
        protected override IViewData OnCreate(IColumnSupport columnSupport, IBrowsingSupport browsingSupport)
        {
            // The row header key given here must equal the mapping key below, so that the row
            // header column finds its factory.
            var rowHeaderFactory = new CustomLineNumberCellDescriptionFactory("_rowheadercolumn_");

            // This single factory instance serves every data column.
            var gridCellDescriptionFactory = new GridCellDescriptionFactory();

            var factoryMapping = new Dictionary<string, ICellDescriptionFactory>
            {
                {"_rowheadercolumn_", rowHeaderFactory},
                {"No", gridCellDescriptionFactory},
                {"Job", gridCellDescriptionFactory},
                {"Parameter", gridCellDescriptionFactory},
                {"Mode", gridCellDescriptionFactory},
                {"Position",gridCellDescriptionFactory},
                {"Velocity",gridCellDescriptionFactory},
                {"Acceleration", gridCellDescriptionFactory},
                {"Deceleration", gridCellDescriptionFactory},
                {"Transition", gridCellDescriptionFactory},
                {"Hide",gridCellDescriptionFactory},
             };

            return StandardViewDataFactory.Create(columnSupport, browsingSupport, factoryMapping);
        }

    }
}
