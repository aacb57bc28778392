// Stand-in for the host framework: edits a grid cell's value in a text box laid over the cell.
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class CellEditor
    {
        private bool m_ReadOnly;

        /// <summary>The control editing the cell while an edit runs.</summary>
        public Control EditorControl { get; protected set; }
        /// <summary>The error the cell's last write reported.</summary>
        public IErrorInfo ErrorInfo { get; set; }

        public void EnableReadOnly() => m_ReadOnly = true;

        public virtual void Dispose()
        {
            EditorControl?.Dispose();
            EditorControl = null;
        }

        /// <summary>The attribute (property adapter) of the cell being edited, its cell and its grid.</summary>
        public ObjectAttribute ObjectAttribute { get; set; }
        public Cell AssociatedCell { get; set; }
        public Grid AssociatedGrid { get; set; }

        /// <summary>
        /// Starts the edit of the associated cell: the editing control shows the attribute's value, laid over the cell and
        /// named after its column. When it is left, the adapter's validation may refuse the text (its error is the
        /// editor's); else the text is written to the attribute and the edit ends.
        /// </summary>
        protected virtual void DoEdit(object sender, CellEditEventArgs e)
        {
            Control control = CreateEditControl(ObjectAttribute?.Value);
            if (AssociatedGrid == null || AssociatedCell == null)
                return;
            IPropertyAdapter adapter = ObjectAttribute.PropertyAdapter;
            control.Name = AssociatedCell.ColumnIdentifier;
            control.Bounds = AssociatedGrid.CellBounds(AssociatedCell.ColumnIdentifier, AssociatedCell.RowIdentifier);
            control.Validating += (s, args) =>
            {
                ErrorInfo = new RolloutInfo();
                args.Cancel = (adapter as System.IServiceProvider)?.GetService(typeof(IPropertyValidateValue)) is IPropertyValidateValue validate
                    && !validate.ValidateValue(control.Text, new PETypeDescriptorContext(adapter.PropertyOwner as IPropertyContainer, adapter), System.Globalization.CultureInfo.CurrentCulture, ErrorInfo);
            };
            control.Validated += (s, args) =>
            {
                if (!m_ReadOnly && adapter?.ReadOnly != true)
                    ObjectAttribute.WriteAttribute(GetValue());
                AssociatedGrid.Controls.Remove(control);
            };
            AssociatedGrid.Controls.Add(control);
        }

        /// <summary>A click into the cell starts the edit.</summary>
        protected internal virtual void ProcessMouseClick(System.Windows.Forms.MouseEventArgs args) => DoEdit(this, new CellEditEventArgs(null, args));

        /// <summary>The cell's adapter changed: the editing control shows the new value.</summary>
        protected virtual void PropertyAdaperPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (EditorControl != null)
                EditorControl.Text = ObjectAttribute?.Value?.ToString() ?? string.Empty;
        }

        /// <summary>Creates the editing control showing the cell's value.</summary>
        public virtual Control CreateEditControl(object value)
        {
            EditorControl = new TextBox { Text = value?.ToString() ?? string.Empty, ReadOnly = m_ReadOnly };
            return EditorControl;
        }

        /// <summary>The value the editing control holds.</summary>
        public virtual object GetValue() => EditorControl?.Text;
    }
}
