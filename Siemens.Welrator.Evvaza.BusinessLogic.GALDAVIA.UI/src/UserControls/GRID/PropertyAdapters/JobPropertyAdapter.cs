/*
 * Presents the job of a traversing block row as a combo box whose entries come from the enum
 * descriptions of the row's parameter symbol. The constructor captures the current parameter index
 * and builds an id-to-text map. The getter maps the stored index to its text. The setter maps the
 * chosen text back to its id, stores it on the data item, writes it and raises a change
 * notification.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.TypeConverters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.PropertyAdapters
{
    internal class JobPropertyAdapter : PropertyAdapterBase<string>
    {
        internal Dictionary<int, string> m_ComboValues;
        private object m_CurrentValue;
        public JobPropertyAdapter(ProgramTraversingBlockBrowsable propertyContainer, TraversingBlockDataItem traversingBlockData)
            : base(propertyContainer, traversingBlockData)
        {
            m_CurrentValue = traversingBlockData.ParameterIndexValue;
            m_ComboValues = CreateCombowithCurrentValues();
        }

        internal Dictionary<int, string> CreateCombowithCurrentValues()
        {
            var comboValues = new Dictionary<int, string>();
            foreach (var enumDescription in TraversingBlockData.ParamSymbol?.SymbolDescription.EnumDescriptions)
            {
                // Each entry is keyed by the enum id and shown as that id in brackets before the
                // name, e.g. id 3 named Home gives "[3] Home".
                comboValues.Add(enumDescription.Id, "[" + enumDescription.Id + "] " + enumDescription.Name);
            }
            return comboValues;
        }

        public override TypeConverter TypeConverter
        {
            get
            {
                return new JobTypeConverter(m_ComboValues.Values);
            }
        }

        public override object PropertyValue
        {
            get
            {
                string currentValueString;
                // The stored index is narrowed with Convert.ToInt16 before the lookup; if the map
                // has no entry for it, the entry with key 1 is shown instead.
                currentValueString = m_ComboValues.TryGetValue(Convert.ToInt16(m_CurrentValue), out currentValueString)
                    ? currentValueString : m_ComboValues[1];
                return currentValueString;
            }
            set
            {
                // This is a reverse lookup by display text. When no entry matches, FirstOrDefault
                // yields the default pair, so the key becomes 0.
                m_CurrentValue = m_ComboValues.FirstOrDefault(x => x.Value.Equals(Convert.ToString(value))).Key;
                var propertyChanged = new PropertyAdapterUpdateEventArgs();
                propertyChanged.PropertyChangedReason = PropertyChangedReason.Other;
                if (TraversingBlockData.ParameterIndexValue != value)
                {
                    TraversingBlockData.ParameterIndexValue = m_CurrentValue;
                }
                // The parameter is written on every set, whether or not the index was reassigned
                // above.
                TraversingBlockData.WriteParametervalue();
                OnPropertyChanged(propertyChanged);
            }
        }
    }
}
