using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Automation.FrameApplication.GridView.BrowsableObjectView;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridSupport
{
    /// <summary>
    /// This factory creates the type specific cell descriptions for each grid cell.
    /// </summary>
    internal class GridCellDescriptionFactory : ICellDescriptionFactory
    {
        /// <summary>
        /// Creates the CellDescription.
        /// </summary>
        /// <param name="viewData">The IViewData service, because the implementation has no dependency to the BrowsableGrid.</param>
        public CellDescription CreateCellDescription(IViewData viewData, string columnIdentifier, IBrowsable rowIdentifier)
        {
            return SetCellDescription(columnIdentifier, rowIdentifier);
        }

        private CellDescription SetCellDescription(string columnIdentifier, IBrowsable rowIdentifier)
        {
            // Every row must be a ProgramTraversingBlockBrowsable, or the cast throws.
            CellDescription cellDescription = new TraversingBlockGridCellDescription((ProgramTraversingBlockBrowsable)rowIdentifier,
                                                             new BrowsableAttribute(rowIdentifier, columnIdentifier));
            // Rows without property adapters get a plain text cell whatever the column.
            if (!(rowIdentifier is IPropertyContainer))
            {
                cellDescription.CellEditor = new StringCellEditor();
                cellDescription.CellPainter = new StringCellPainter();
                return cellDescription;
            }
            switch (columnIdentifier)
            {
                case "Parameter":
                case "Position":
                case "Velocity":
                case "Acceleration":
                case "Deceleration":
                    cellDescription.CellEditor = new StringCellEditor();
                    cellDescription.CellPainter = new StringCellPainter();
                    break;
                case "Job":
                case "Mode":
                case "Transition":
                    cellDescription.CellEditor = new ComboBoxCellEditor();
                    cellDescription.CellPainter = new ComboBoxCellPainter();
                    break;

                // The hide cell gets a painter only and keeps the default editor.
                case "Hide":
                    cellDescription.CellPainter = new CheckBoxCellPainter();
                    break;
            }
            // Unlisted columns keep the default editor and painter.
            return cellDescription;
        }

        /// <summary>
        /// Specifies, if the factory is responsible for creating the CellDescription.
        /// </summary>
        /// <param name="viewData">The IViewData service, because the implementation has no dependency to the BrowsableGrid.</param>
        public bool IsResponsible(IViewData viewData, string columnIdentifier, IBrowsable rowIdentifier)
        {
            // This factory answers for every cell of the grid.
            return true;
        }
    }
}
