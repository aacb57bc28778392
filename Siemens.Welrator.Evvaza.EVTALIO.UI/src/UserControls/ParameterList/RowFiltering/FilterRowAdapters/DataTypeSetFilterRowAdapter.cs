/*
 * Filter-row adapter whose filter accepts only values equal to an entry of StandardValues. New
 * entries come in through SetValueWithoutCommand, and SetValue stores input without adding it to
 * the history.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls.Grid.FilterSupport;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowFiltering.FilterRowAdapters;

internal class DataTypeSetFilterRowAdapter : FilterRowPropertyAdapter
{
    public DataTypeSetFilterRowAdapter(IPropertyAdapter standardFilterAdapter, string propertyName, MultiLanguageString noFilterText, bool isReadOnly, TypeConverter typeConverter)
        : base(standardFilterAdapter, propertyName, noFilterText, isReadOnly, typeConverter)
    {
    }

    /// <summary>
    /// Unlike the base SetValue, this neither records the value in the list nor trims the list; an
    /// empty or null value falls back to the localized All text.
    /// </summary>
    protected override void SetValue(object value)
    {
        if (!string.IsNullOrEmpty(value?.ToString()))
        {
            PropertyValueInternal = value;
        }
        else
        {
            PropertyValueInternal = new MultiLanguageString("All", typeof(Siemens.Welrator.Evvaza.EVTALIO.UI.Resources.Resources));
        }
        NotifyPropertyChanged(new PropertyAdapterUpdateEventArgs(refreshUI: false, reValidateFilters: false));
    }

    /// <summary>
    /// Appends the string form of a MultiLanguageString without checking for duplicates. Other
    /// non-null values add nothing but still trigger a UI refresh.
    /// </summary>
    public override void SetValueWithoutCommand(object value)
    {
        if (value == null)
        {
            throw new ArgumentNullException("value");
        }
        if (value is MultiLanguageString propertyValueInternal)
        {
            StandardValues.Add(((object)propertyValueInternal).ToString());
        }
        NotifyPropertyChanged(new PropertyAdapterUpdateEventArgs(refreshUI: true, reValidateFilters: false));
    }

    /// <summary>
    /// Exact, case-sensitive comparison under the current culture against each standard value's
    /// string form; null input never matches.
    /// </summary>
    public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
    {
        string value = inputValue?.ToString();
        return StandardValues.Any((object x) => x.ToString().Equals(value, StringComparison.CurrentCulture));
    }
}
