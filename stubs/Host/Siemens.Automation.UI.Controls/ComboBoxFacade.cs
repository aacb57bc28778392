// Stand-in for the host framework: binds a combo box to a property adapter: the type converter's standard values are its items, the adapter's value its selection.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    public class ComboBoxFacade : ControlFacadeBase
    {
        private bool m_Updating;

        public ComboBoxFacade(ComboBox comboBox) : base(comboBox)
        {
            comboBox.SelectionChangeCommitted += OnSelectionChangeCommitted;
        }

        protected ComboBox ComboBox => (ComboBox)Control;

        protected override void UpdateControl()
        {
            ComboBox combo = ComboBox;
            IPropertyAdapter adapter = Adapter;
            if (combo == null || adapter == null)
                return;
            m_Updating = true;
            combo.Items.Clear();
            TypeConverter converter = adapter.TypeConverter;
            var context = new PETypeDescriptorContext(null, adapter);
            ICollection values = converter != null && converter.GetStandardValuesSupported(context) ? converter.GetStandardValues(context) : null;
            foreach (object value in values ?? new object[0])
                combo.Items.Add(converter.ConvertToString(context, value));
            combo.Text = converter != null ? converter.ConvertToString(context, adapter.PropertyValue) : Convert.ToString(adapter.PropertyValue);
            combo.ReadOnly = adapter.ReadOnly;
            m_Updating = false;
        }

        private void OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            IPropertyAdapter adapter = Adapter;
            if (m_Updating || adapter == null || ComboBox.SelectedItem == null)
                return;
            TypeConverter converter = adapter.TypeConverter;
            var context = new PETypeDescriptorContext(null, adapter);
            string text = ComboBox.SelectedItem.ToString();
            adapter.PropertyValue = converter != null && converter.CanConvertFrom(context, typeof(string)) ? converter.ConvertFromString(context, text) : text;
        }

        protected virtual void DetachControlEvents(ComboBox control) => control.SelectionChangeCommitted -= OnSelectionChangeCommitted;

        public override void Dispose()
        {
            if (ComboBox != null)
                DetachControlEvents(ComboBox);
            base.Dispose();
        }
    }
}
