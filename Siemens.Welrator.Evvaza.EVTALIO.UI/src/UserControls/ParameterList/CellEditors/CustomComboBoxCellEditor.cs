using System;
using System.Windows.Forms;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellPainters;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellEditors
{
    internal class CustomComboBoxCellEditor : ComboBoxCellEditor
    {
        internal CustomComboBoxCellEditor()
        {
            this.DropDownStyle = ComboBoxStyle.DropDown;
        }

       /// <summary>
       /// The selection is cleared only for overlapped cells, and only after the base has finished
       /// the edit.
       /// </summary>
       public override void OnEditTerminated()
        {
            base.OnEditTerminated();

            // Delete cell selection after the edit operation is terminated
            if ((AssociatedCell.CellData.CellRestriction & CellRestrictions.CellIsOverlapped) != 0)
                AssociatedGrid.ClearSelection();
        }

        /// <summary>
        /// Raised when the value of the property changed.
        /// </summary>
        protected override void PropertyAdaperPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("e");

            base.PropertyAdaperPropertyChanged(sender, e);

            var propertyAdapter = sender as IPropertyAdapter;
            if ((propertyAdapter == null) || (AssociatedCell == null))
                return;

            // A cell with no editor is not shown in the grid, so it is not switched to a string
            // cell here.
            if (AssociatedCell.Editor == null)
            {
                // Grid cell cannot be accessed. This occurs if the PropertyAdapter is not assigned to a visible grid cell.
                // Check whether the owner is a IDomainVariantContainer and is not expanded. This indicates a collapsed bit enumerated variant.
                var domainVariantContainer = propertyAdapter.PropertyOwner as IDomainVariantContainer;
                if ((domainVariantContainer != null) && (domainVariantContainer.IsExpanded == false))
                {
                    // assign the combo box cell properties
                    if ((AssociatedCell.Editor != null) && (AssociatedCell.Painter != null))
                    {
                        AssociatedCell.Editor.Dispose();
                        AssociatedCell.Editor = this;

                        AssociatedCell.Painter = new ComboBoxCellPainter {TextAlignment = Alignment.Center};
                    }
                }
                return;
            }
            
            // This guard avoids replacing an editor that has already been swapped, since this
            // handler can run again for the same cell.
            if (AssociatedCell.Editor is CustomStringCellEditor)
                return; // is already a string cell editor

            // Editable properties keep the drop-down; only read-only ones become plain text cells.
            if (!propertyAdapter.ReadOnly)
                return;

            ChangeToStringCell(AssociatedCell, e.ErrorInfo);
        }

        /// <summary>
        /// The error info is carried over so that a cell switched to read-only still shows its
        /// error.
        /// </summary>
        protected void ChangeToStringCell(Cell changedCell, IErrorInfo errorInfo)
        {
            changedCell.Editor = new CustomStringCellEditor();
            changedCell.Editor.EnableReadOnly();
            if (errorInfo != null)
                changedCell.Editor.ErrorInfo = errorInfo;

            changedCell.Painter = new CustomStringCellPainter {Editable = Editable.ReadOnly, TextAlignment = Alignment.Center};
        }
    }
}
