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
