/*
 * Replaces free-text editing of a BICO input cell with a modal selection dialog placed just under
 * the cell. Left clicks, and edits started with neither a key nor a mouse event, open the dialog
 * unless the adapter or the column is read-only. An OK result writes the chosen output's address
 * through ObjectAttribute, but only when it differs from the input's current value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.ControlWrappers;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Controls;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellEditors
{
    internal class CustomBicoCellEditor : StringCellEditor
    {
        private readonly IBicoInputVariant m_InputBicoVariant;

        internal CustomBicoCellEditor(IBicoInputVariant inputBicoVariant)
        {
            this.m_InputBicoVariant = inputBicoVariant;
        }

        protected override void DoEdit(object sender, CellEditEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("e");

            // Read-only cells fall back to the ordinary string editor behaviour.
            if (ObjectAttribute.PropertyAdapter.ReadOnly || AssociatedCell.AssociatedColumn.ReadOnly)
            {
                base.DoEdit(sender, e);
                return;
            }

            // An edit triggered by a key or mouse event does nothing here; only an edit with
            // neither opens the dialog, through a synthetic left click.
            if ((e.KeyEventArgs != null) || (e.MouseEventArgs != null))
                return;

            ProcessMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        protected override void ProcessMouseClick(MouseEventArgs args)
        {
            if (args == null) 
                throw new ArgumentNullException("args");

            if (args.Button != MouseButtons.Left)
                return;

            if (ObjectAttribute.PropertyAdapter.ReadOnly || AssociatedCell.AssociatedColumn.ReadOnly)
                return;

            using (var wrapper = new BicoSelectionDialogWrapper(m_InputBicoVariant))
            {
                var form = (BicoSelectionDialogWindow)wrapper.Control;

                // The dialog's top-left corner goes to the cell's bottom-left corner in screen
                // coordinates: grid origin plus column XOffset, and row YOffset plus row height.
                var gridLocation = AssociatedGrid.PointToScreen(Point.Empty);

                var xPosition = gridLocation.X + AssociatedCell.AssociatedColumn.XOffset;
                var yPosition = gridLocation.Y + AssociatedCell.AssociatedRow.YOffset + AssociatedCell.AssociatedRow.Height;

                var primaryScreen = Screen.FromPoint(gridLocation);

                // If the dialog would run past the right edge of the screen's working area, it is
                // shifted left so its right edge lines up with that edge.
                if (xPosition + form.Width > primaryScreen.WorkingArea.Width + primaryScreen.WorkingArea.Location.X)
                {
                    xPosition = (primaryScreen.WorkingArea.Width + primaryScreen.WorkingArea.Location.X) - form.Width;
                }

                // If it would run past the bottom, it is moved above the row instead, its bottom
                // ending at the row's top.
                if (yPosition + form.Height > primaryScreen.WorkingArea.Height + primaryScreen.WorkingArea.Location.Y)
                {
                    yPosition = gridLocation.Y + AssociatedCell.AssociatedRow.YOffset - form.Height;
                }

                form.Location = new Point(xPosition, yPosition);

                // The selected node's Tag is passed on; SetNewValue ignores anything that is not
                // an output variant, such as the group node.
                if (form.ShowDialog() == DialogResult.OK)
                    SetNewValue(form.BicoTree.SelectedNode.Tag);
            }
        }

        private void SetNewValue(object newValue)
        {
            var newBicoVariant = newValue as IBicoOutputVariant;
            if (newBicoVariant == null)
                return;

            // Choosing the address that is already connected writes nothing.
            if (newBicoVariant.Address == Convert.ToInt64(this.m_InputBicoVariant.Value))
                return;

            ObjectAttribute.WriteAttribute(newBicoVariant.Address);
        }
    }
}
