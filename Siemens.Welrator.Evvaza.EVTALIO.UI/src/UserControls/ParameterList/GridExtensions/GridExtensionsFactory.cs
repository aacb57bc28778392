/*
 * Holds one shared set of grid extensions: three type converters, for variant values, access
 * levels and min/max, plus a value validator. The factory is a single process-wide instance built
 * on the first read of Instance. Each property builds its object on first read and returns that
 * same object afterward, so every caller of Instance shares them.
 */
using System;
using System.ComponentModel;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.TypeConversion;

using AccessLevelTypeConverter = Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.TypeConversion.AccessLevelTypeConverter;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions
{
    internal class GridExtensionsFactory
    {
        private TypeConverter                           m_VariantValueTypeConverter;
        private TypeConverter                           m_AccessLevelTypeConverter;
        private TypeConverter                           m_MinMaxTypeConverter;
        private IPropertyValidateValue                  m_PropertyValidateValue;

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode runs this factory only once, even when several threads
        /// read Value together.
        /// </summary>
        private static readonly Lazy<GridExtensionsFactory> s_ConverterFactory = new Lazy<GridExtensionsFactory>(
                                                                                                                 () =>
                                                                                                                 {
                                                                                                                     return new GridExtensionsFactory();
                                                                                                                 });
        /// <summary>
        /// The private constructor leaves Instance as the only way to get a factory.
        /// </summary>
        private GridExtensionsFactory()
        { }

        public static GridExtensionsFactory Instance
        {
            get
            {
                return s_ConverterFactory.Value;
            }
        }

        public TypeConverter VariantValueTypeConverter => m_VariantValueTypeConverter ?? (m_VariantValueTypeConverter = new TypeConversion.VariantValueTypeConverter());

        public TypeConverter AccessLevelTypeConverter => m_AccessLevelTypeConverter ?? (m_AccessLevelTypeConverter = new AccessLevelTypeConverter());

        public TypeConverter MinMaxTypeConverter => m_MinMaxTypeConverter ?? (m_MinMaxTypeConverter = new MinMaxTypeConverter());

        public IPropertyValidateValue PropertyValidateValue => m_PropertyValidateValue ?? (m_PropertyValidateValue = new PropertyValidateValue());
    }
}
