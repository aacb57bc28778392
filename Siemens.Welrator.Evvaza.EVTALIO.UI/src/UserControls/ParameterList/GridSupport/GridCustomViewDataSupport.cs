/*
 * Creates the grid's view data through StandardViewDataFactory, registering its own
 * GridCellDescriptionFactory instance for each of the eight column names defined in
 * GridColumnSupport.
 */
using System.Collections.Generic;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSupport
{
    internal class GridCustomViewDataSupport : AbstractCustomViewDataSupport
    {
        protected override IViewData OnCreate(IColumnSupport columnSupport, IBrowsingSupport browsingSupport)
        {
            // The keys must match the ColumnName values in GridColumnSupport exactly, since the
            // dictionary's default comparer is case-sensitive.
            var cellDescriptionFactories = new Dictionary<string, ICellDescriptionFactory>()
            {
                {"Number", new GridCellDescriptionFactory()},
                {"Value", new GridCellDescriptionFactory()},
                {"Label", new GridCellDescriptionFactory()},
                {"Unit", new GridCellDescriptionFactory()},
                {"DataSetType", new GridCellDescriptionFactory()},
                {"AccessLevel", new GridCellDescriptionFactory()},
                {"Minimum", new GridCellDescriptionFactory()},
                {"Maximum", new GridCellDescriptionFactory()},
            };

            return StandardViewDataFactory.Create(columnSupport, browsingSupport, cellDescriptionFactories);
        }
    }
}
