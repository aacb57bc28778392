/*
 * Builds the cells of a grid's filter row, one property adapter per column info, and tells whether
 * a filter cell's current value means "no filter". For each column, a textual filter adapter is
 * created with the shared no-filter text and then wrapped. The data set type column gets a
 * dedicated adapter preloaded with five resource-backed values. The value column gets an adapter
 * with the flag set to true and no type converter, and every other column gets a plain adapter.
 * The no-filter text given to the constructor is both what the cells are built with and the value
 * that DoesPropertyValueRepresentNoFilter treats as empty.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.Filtering;
using Siemens.Automation.UI.Controls.Grid.FilterSupport;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowFiltering.FilterRowAdapters;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.TypeConversion;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowFiltering
{
    internal class RowFilterInfoProvider : IFilterInfoProvider
    {
        private readonly MultiLanguageString m_NoFilterDisplayText;
        private readonly IEnumerable<BrowsableGridColumnInfo> m_ColumnInfos;

        public RowFilterInfoProvider(
            MultiLanguageString noFilterDisplayText,
            IEnumerable<BrowsableGridColumnInfo> columnInfos
        )
        {
            m_NoFilterDisplayText = noFilterDisplayText;
            m_ColumnInfos = columnInfos;
        }

        public IEnumerable<IPropertyAdapter> CreateFilterRowPropertyAdapters()
        {
            var filterProperties = new List<IPropertyAdapter>();
            // One converter instance is shared by every non-Value adapter made in this call.
            var ft = new FilterRowTypeConverter();
            // Adapters come out in the enumeration order of the column infos, and the sequence is
            // enumerated again on every call.
            foreach (var property in m_ColumnInfos)
            {
                var currentFilterProperty = FilterPropertyAdapterFactory.CreateTextualFilterPropertyAdapter(
                    property.ColumnName,
                    m_NoFilterDisplayText
                );
                IPropertyAdapter filterProperty;
                // Column names are matched exactly and case-sensitively, and any other name takes
                // the default branch.
                switch (property.ColumnName)
                {
                    case "DataSetType":
                        filterProperty = new DataTypeSetFilterRowAdapter(currentFilterProperty, property.ColumnName, m_NoFilterDisplayText, false, ft);
                        // Five resource-keyed strings are set on the new adapter in this order
                        // before it is added to the result.
                        filterProperty.SetValueWithoutCommand(
                            new MultiLanguageString("CDS", typeof(Resources.Resources))
                        );
                        filterProperty.SetValueWithoutCommand(
                            new MultiLanguageString("DDS", typeof(Resources.Resources))
                        );
                        filterProperty.SetValueWithoutCommand(
                            new MultiLanguageString("MDS", typeof(Resources.Resources))
                        );
                        filterProperty.SetValueWithoutCommand(
                            new MultiLanguageString("EDS", typeof(Resources.Resources))
                        );
                        filterProperty.SetValueWithoutCommand(
                            new MultiLanguageString("PDS", typeof(Resources.Resources))
                        );
                        break;
                    case "Value":
                        // Unlike the other columns, Value passes true and a null converter.
                        filterProperty = new FilterRowPropertyAdapter(currentFilterProperty, property.ColumnName, m_NoFilterDisplayText, true, null);
                        break;
                    default:
                        filterProperty = new FilterRowPropertyAdapter(currentFilterProperty, property.ColumnName, m_NoFilterDisplayText, false, ft);
                        break;
                }

                filterProperties.Add(filterProperty);
            }

            return filterProperties;
        }

        public bool DoesPropertyValueRepresentNoFilter(IPropertyAdapter filterPropertyAdapter)
        {
            if (filterPropertyAdapter == null)
            {
                throw new ArgumentNullException(nameof(filterPropertyAdapter));
            }

            // A PropertyValue of any type other than MultiLanguageString becomes null through the
            // as-cast, so it also counts as no filter, as does a null value.
            var mlsValue = filterPropertyAdapter.PropertyValue as MultiLanguageString;
            return Equals(mlsValue, m_NoFilterDisplayText) || Equals(mlsValue, null);
        }
    }
}
