/*
 * Builds the description for each grid cell, choosing an editor and painter from the column and,
 * for the Value column, from the kind of variant active on the row. IsResponsible accepts every
 * cell, so CreateCellDescription decides everything. Columns other than Value get a plain string
 * editor and a custom string painter, while Value cells are specialised in
 * SetValueCellDescription.
 */
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellEditors;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellPainters;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSupport
{
    internal class GridCellDescriptionFactory: ICellDescriptionFactory
    {
        /// <summary>
        /// Returns true for every cell, so this factory never declines a column it is registered
        /// for.
        /// </summary>
        public bool IsResponsible(IViewData viewData, string columnIdentifier, IBrowsable rowIdentifier)
        {
            return true;
        }

        [SuppressMessage("Minor Code Smell", "S3928:Parameter names used into ArgumentException constructors should match an existing one ", Justification = "Interface of Siemens cannot be changed, so irrelevant to fix")]
        public CellDescription CreateCellDescription(IViewData viewData, string columnIdentifier, IBrowsable rowIdentifier)
        {
            return SetCellDescription(columnIdentifier, rowIdentifier);

        }

        [SuppressMessage("Minor Code Smell", "S3928:Parameter names used into ArgumentException constructors should match an existing one ", Justification = "Interface of Siemens cannot be changed, so irrelevant to fix")]
        private CellDescription SetCellDescription(string columnIdentifier, IBrowsable rowIdentifier)
        {
            // The content binds the row to the column; SetValueCellDescription later reads its
            // property adapter to decide read-only handling.
            var cellDescription = new CellDescription(new BrowsableAttribute(rowIdentifier, columnIdentifier));

            var cellContent = rowIdentifier as IPropertyContainer;

            // Compared with the literal column name, which must match the ColumnName set in
            // GridColumnSupport.
            if (columnIdentifier == "Value")
            {
                SetValueCellDescription(cellContent, cellDescription);
            }
            else
            {
                cellDescription.CellEditor = new StringCellEditor();
                cellDescription.CellPainter = new CustomStringCellPainter();
            }

            return cellDescription;
        }

        private void SetValueCellDescription(IPropertyContainer rowIdent, CellDescription cellDescription)
        {
            // Rows that are not IDomainVariantContainer get no custom editor or painter for the
            // Value cell and keep the CellDescription defaults.
            if (rowIdent is IDomainVariantContainer currentParameterRow)
            {
                var domainVariantProvider = currentParameterRow.ActiveVariant;

                // Enumerated variants, and variants whose Parent is an IBitEnumeratedVariant, take
                // the combo-box path. If ActiveVariant is null, every type test here and below is
                // false, and the cell falls through to the string editor.
                if (domainVariantProvider?.Parent is IBitEnumeratedVariant ||
                    domainVariantProvider is IEnumeratedVariant)
                {
                    // Read-only enumerations get only a left-aligned painter and no editor, so
                    // they show as text without a drop-down.
                    if (cellDescription.Content.PropertyAdapter.ReadOnly)
                    {
                        cellDescription.CellPainter = new CustomStringCellPainter
                        { TextAlignment = Alignment.Left };
                    }
                    else
                    {
                        cellDescription.CellEditor = new CustomComboBoxCellEditor();
                        cellDescription.CellPainter = new ComboBoxCellPainter
                        { TextAlignment = Alignment.Left };
                    }
                }
                else if (domainVariantProvider is IBicoInputVariant bicoInputVariant)
                {
                    // The BICO editor is given the active variant itself.
                    cellDescription.CellEditor = new CustomBicoCellEditor(bicoInputVariant);

                    cellDescription.CellPainter = new CustomStringCellPainter
                    { TextAlignment = Alignment.Left };
                }
                else
                {
                    cellDescription.CellEditor = new StringCellEditor();
                    cellDescription.CellPainter = new CustomStringCellPainter
                    { TextAlignment = Alignment.Left };
                }
            }
        }
    }
}
