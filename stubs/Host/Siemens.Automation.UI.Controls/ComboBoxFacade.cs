// Stand-in for the host framework: binds a combo box to a property adapter: the type converter's standard values are its items, the adapter's value its selection.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.Basics;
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
                combo.Items.Add(Display(converter, context, value));
            object shown = Display(converter, context, adapter.PropertyValue);
            combo.SelectedItem = combo.Items.Cast<object>().FirstOrDefault(i => Equals(i?.ToString(), shown?.ToString()));
            if (combo.SelectedItem == null)
                combo.Text = shown?.ToString() ?? string.Empty;
            combo.ReadOnly = adapter.ReadOnly;
            m_Updating = false;
        }

        /// <summary>A value as the combo box shows it: the converter's text (a multi-language text where it offers one).</summary>
        private static object Display(TypeConverter converter, ITypeDescriptorContext context, object value)
        {
            if (converter == null)
                return value;
            if (converter.CanConvertTo(context, typeof(MultiLanguageString)))
                return converter.ConvertTo(context, CultureInfo.CurrentCulture, value, typeof(MultiLanguageString));
            return converter.ConvertToString(context, value);
        }

        private void OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            IPropertyAdapter adapter = Adapter;
            object item = ComboBox.SelectedItem;
            if (m_Updating || adapter == null || item == null)
                return;
            TypeConverter converter = adapter.TypeConverter;
            var context = new PETypeDescriptorContext(null, adapter);
            adapter.PropertyValue = converter != null && converter.CanConvertFrom(context, item.GetType())
                ? converter.ConvertFrom(context, CultureInfo.CurrentCulture, item)
                : item;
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
