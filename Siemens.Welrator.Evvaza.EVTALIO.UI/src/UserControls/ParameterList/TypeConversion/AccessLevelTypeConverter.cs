/*
 * Lets property grids show an access level as a localized selection text and turn that text back
 * into a level. Three levels, Standard, Expert and Service, are offered as the only standard
 * values. ConvertTo maps a level to its text and shows Factory as Service, while ConvertFrom maps
 * a text back by its resource ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.TypeConversion
{
    internal class AccessLevelTypeConverter : TypeConverter
    {
        /// <summary>
        /// Fixed map of the three selectable levels to their resource texts; it serves both as the
        /// list of standard values and as the lookup for ConvertTo.
        /// </summary>
        private readonly IDictionary<AccessLevel, MultiLanguageString> m_AccessLevelSelectionTexts = new Dictionary<AccessLevel, MultiLanguageString>();

        public AccessLevelTypeConverter()
        {
            this.m_AccessLevelSelectionTexts.Add(AccessLevel.L1Standard, new MultiLanguageString("AccessLevelSelectionStandard", typeof(Resources.Resources)));
            this.m_AccessLevelSelectionTexts.Add(AccessLevel.L3Expert, new MultiLanguageString("AccessLevelSelectionExpert", typeof(Resources.Resources)));
            this.m_AccessLevelSelectionTexts.Add(AccessLevel.L4Service, new MultiLanguageString("AccessLevelSelectionService", typeof(Resources.Resources)));
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // A Dictionary's key collection implements ICollection, so the cast holds; the values
            // offered are AccessLevel members, not texts.
            return new StandardValuesCollection((ICollection)this.m_AccessLevelSelectionTexts.Keys);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Only available options can be selected.
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(AccessLevel) || sourceType == typeof(MultiLanguageString))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Fallback for a text whose resource ID matches none of the three: it resolves to
            // L1Standard, because a text value is never an AccessLevel here.
            var accessLevel = value as AccessLevel? ?? AccessLevel.L1Standard;
            if (value is AccessLevel)
            {
                return value;
            }

            if (value is MultiLanguageString valueAsText)
            {
                // Matching uses only ResourceId, so the display language does not matter; for
                // example, the Expert selection text in any language gives L3Expert.
                switch (valueAsText.ResourceId)
                {
                    case "AccessLevelSelectionExpert": return AccessLevel.L3Expert;
                    case "AccessLevelSelectionService": return AccessLevel.L4Service;
                    case "AccessLevelSelectionStandard": return AccessLevel.L1Standard;
                }

                return accessLevel;
            }

            // Other source types go to the base class, which throws NotSupportedException for
            // types it cannot handle.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(MultiLanguageString))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The value is turned into an int and cast back, so both an AccessLevel and a numeric
            // value work; the requested destination type is not checked.
            var accessLevel = (AccessLevel)Convert.ToInt32(value);
            // Factory has no entry of its own and is shown with the Service text, so ConvertTo on
            // L5Factory followed by ConvertFrom gives L4Service.
            if (accessLevel == AccessLevel.L5Factory)
            {
                return this.m_AccessLevelSelectionTexts[AccessLevel.L4Service];
            }

            if (this.m_AccessLevelSelectionTexts.ContainsKey(accessLevel))
            {
                return this.m_AccessLevelSelectionTexts[accessLevel];
            }

            // Levels with no entry in the map fall to the base conversion.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
