/*
 * Backs one cell of the grid's filter row, holding the current filter value and a short history of
 * distinct inputs that also serves as the combo box's drop-down list. Entry 0 starts as the
 * no-filter text passed to the constructor, and newer inputs are inserted at index 1. GetService
 * hands out this adapter for filter sessions and value validation and the combo box facade factory
 * for custom facades. Every other request is deferred to the wrapped standard adapter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid.FilterSupport;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowFiltering.ControlFacadeExtensions;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowFiltering.FilterRowAdapters;

internal class FilterRowPropertyAdapter : PropertyAdapterBaseImpl, IPropertyValidateValue, IStandardValueAdapter, IFilterSessionSupport
{
    private const int MaxInputHistory = 5;

    /// <summary>
    /// The column's regular adapter, used only as the fallback service provider.
    /// </summary>
    private readonly IPropertyAdapter StandardPropertyAdapter;

    protected IList<object> StandardValues { get; set; }

    protected object PropertyValueInternal { get; set; }

    public FilterRowPropertyAdapter(IPropertyAdapter standardPropertyAdapter, string propertyName, MultiLanguageString noFilterText, bool isReadOnly, TypeConverter typeConverter)
    {
        PropertyName = propertyName;
        ReadOnly = isReadOnly;
        TypeConverter = typeConverter;
        PropertyValueInternal = noFilterText;
        StandardValues = new List<object>
        {
            ((object)noFilterText).ToString()
        };
        StandardPropertyAdapter = standardPropertyAdapter;
    }

    public override string PropertyName { get; }

    public override TypeConverter TypeConverter { get; }

    public override bool ReadOnly { get; }

    public override Type PropertyType => typeof(MultiLanguageString);

    /// <summary>
    /// Requests for IPropertyValidateInput fall through to the standard adapter and give null if it
    /// has none or is null.
    /// </summary>
    public override object GetService(Type serviceType)
    {
        if (serviceType == typeof(IFilterSessionSupport))
        {
            return this;
        }
        if (serviceType == typeof(ICustomFacadeFactory))
        {
            return ComboBoxFacadeExtensionFactory.Instance;
        }
        if (serviceType == typeof(IPropertyValidateValue))
        {
            return this;
        }
        return ((IServiceProvider)StandardPropertyAdapter)?.GetService(serviceType);
    }

    protected override object GetValue()
    {
        return PropertyValueInternal;
    }

    /// <summary>
    /// Example: history [All, a, b] with input c becomes [All, c, a, b]; input a again leaves the
    /// list unchanged but sets the value. Empty input, or input equal to entry 0, resets the value
    /// to the localized All text.
    /// </summary>
    protected override void SetValue(object value)
    {
        string text = value?.ToString();
        if (!string.IsNullOrEmpty(text) && !StandardValues[0].Equals(text))
        {
            if (!StandardValues.Contains(text))
            {
                StandardValues.Insert(1, text);
            }
            PropertyValueInternal = value;
        }
        else
        {
            PropertyValueInternal = new MultiLanguageString("All", typeof(Siemens.Welrator.Evvaza.EVTALIO.UI.Resources.Resources));
        }
        // An insertion into a list of five makes six, and dropping index 5 removes the oldest
        // input, keeping the no-filter text plus four inputs.
        if (StandardValues.Count == 6)
        {
            StandardValues.RemoveAt(5);
        }
        NotifyPropertyChanged(new PropertyAdapterUpdateEventArgs(refreshUI: false, reValidateFilters: false));
    }

    public IList<object> GetStandardValues()
    {
        return StandardValues;
    }

    /// <summary>
    /// Returns a copy; every entry must be a string or the cast throws InvalidCastException.
    /// </summary>
    public IEnumerable<string> GetFilterHistory()
    {
        return StandardValues.Cast<string>().ToList();
    }

    /// <summary>
    /// Replaces the whole list including entry 0, so the first given input becomes the text
    /// SetValue treats as no filter.
    /// </summary>
    public void SetFilterHistory(IEnumerable<string> filterInputsCollection)
    {
        StandardValues = new List<object>(filterInputsCollection);
    }

    /// <summary>
    /// The base rule accepts any non-null input; DataTypeSetFilterRowAdapter narrows it to listed
    /// values.
    /// </summary>
    public virtual bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
    {
        return inputValue != null;
    }
}
