// Stand-in for the host framework: edits a grid cell's value in a combo box of the adapter's standard values.
using System.ComponentModel;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ComboBoxCellEditor : CellEditor
    {
        public ComboBoxStyle DropDownStyle { get; set; } = ComboBoxStyle.DropDownList;

        public override Control CreateEditControl(object value)
        {
            var combo = new System.Windows.Forms.ComboBox { DropDownStyle = DropDownStyle };
            TypeConverter converter = ObjectAttribute?.PropertyAdapter?.TypeConverter;
            if (converter != null && converter.GetStandardValuesSupported())
                foreach (object item in converter.GetStandardValues())
                    combo.Items.Add(converter.ConvertToString(item));
            combo.Text = value?.ToString() ?? string.Empty;
            EditorControl = combo;
            return combo;
        }

        /// <summary>Called when the edit ends.</summary>
        public virtual void OnEditTerminated() { }
    }
}
