/*
 * A string cell editor that swaps itself for a combo box editor and painter once its property is
 * writable and offers standard values, and that limits which edits reach the base string editor.
 */
using System;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellEditors
{
    internal class CustomStringCellEditor : StringCellEditor
    {
        protected override void PropertyAdaperPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            base.PropertyAdaperPropertyChanged(sender, e);
            var propertyAdapter = sender as IPropertyAdapter;

            if (propertyAdapter == null)
                return;

            var propertyContainer = propertyAdapter.PropertyOwner as IPropertyContainer;
            // Without an owning container, a cell or a type converter there is no way to ask for
            // standard values, so the cell stays a string cell.
            if ((propertyContainer == null) ||
                (AssociatedCell == null) || (propertyAdapter.TypeConverter == null))
            {
                return;
            }
              
            var cell = AssociatedCell;
            var propertyDispatcher = new PETypeDescriptorContext(propertyContainer, propertyAdapter);
            // Replacing cell.Editor and cell.Painter detaches this editor;
            // CustomComboBoxCellEditor can later turn the cell back into a read-only string cell.
            if (propertyAdapter.TypeConverter.GetStandardValuesSupported(propertyDispatcher) &&
                !propertyAdapter.ReadOnly)
            {
                cell.Editor = new CustomComboBoxCellEditor();
                cell.Painter = new ComboBoxCellPainter
                    {
                        TextAlignment = Alignment.Center,
                        HorizontalSeparator = {Width = 1}
                    };
            }
        }

        protected override void DoEdit(object sender, CellEditEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("e");

            // Editing proceeds when the reference cell is read-write, lies outside the Value
            // column, or the edit came from a mouse event; any other edit of a non-read-write
            // Value cell is dropped.
            if ((AssociatedGrid.ReferenceCell.Painter.Editable == Editable.ReadWrite) || AssociatedGrid.ReferenceCell.AssociatedColumn.Identifier != "Value" ||
                (e.MouseEventArgs != null))
            {
                base.DoEdit(sender, e);
            }
        }
    }

}
