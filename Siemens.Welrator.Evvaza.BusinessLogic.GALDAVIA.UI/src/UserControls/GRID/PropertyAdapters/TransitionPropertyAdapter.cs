/*
 * Presents the transition setting of a traversing block row as a combo box with six fixed entries,
 * ids 0 to 5, whose texts come from the localized resources. The list is built once in the
 * constructor. The getter decodes the stored value through the BitManipulator and uses it as a
 * list position. The setter sends the chosen entry's list position back through the BitManipulator
 * before raising a change notification.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.PropertyAdapters
{
    internal class TransitionPropertyAdapter : PropertyAdapterBase<string>
    {
        private object m_CurrentValue;
        private readonly BitManipulator m_BitManipulator;
        private IDictionary<ushort, string> m_TransitionValues;
        private IList m_ComboTransitionValues;
        public TransitionPropertyAdapter(ProgramTraversingBlockBrowsable propertyContainer, TraversingBlockDataItem traversingBlockData)
            : base(propertyContainer, traversingBlockData)
        {
            LoadValuesForTransition();
            m_BitManipulator = traversingBlockData.BitManipulator;
        }

        private void LoadValuesForTransition()
        {
            m_TransitionValues = new Dictionary<ushort, string>
                                    {
                                        { 0, new MultiLanguageString("END", typeof(Resources.V90PNResources)).ToString() },
                                        { 1, new MultiLanguageString("CONTINUE WITH STOP", typeof(Resources.V90PNResources)).ToString() },
                                        { 2, new MultiLanguageString("CONTINUE FLYING", typeof(Resources.V90PNResources)).ToString() },
                                        { 3, new MultiLanguageString("CONTINUE EXTERNAL", typeof(Resources.V90PNResources)).ToString() },
                                        { 4, new MultiLanguageString("CONTINUE EXTERNAL WAIT", typeof(Resources.V90PNResources)).ToString() },
                                        { 5, new MultiLanguageString("CONTINUE EXTERNAL ALARM", typeof(Resources.V90PNResources)).ToString() }
                                    };
            m_ComboTransitionValues = new List<string>();
            foreach (var key in m_TransitionValues.Keys)
            {
                // Each entry reads as the id in brackets, two spaces and then the localized text,
                // e.g. "[5]  " followed by the CONTINUE EXTERNAL ALARM text.
                m_ComboTransitionValues.Add("[" + key + "]" + "  " + m_TransitionValues[key]);
            }
        }

        public override TypeConverter TypeConverter
        {
            get
            {
                // The mode converter is reused because it needs nothing but a list of values, and
                // it restricts the combo box to these six entries.
                return new ModeTypeConverter(m_ComboTransitionValues);
            }
        }

        public override object PropertyValue
        {
            get
            {
                // The decoded transition is used as the list position, so value 4 selects the
                // fifth entry, the one built from key 4.
                return m_ComboTransitionValues[Convert.ToUInt16(m_BitManipulator.GetTransitionValue(m_BitManipulator.TransitionPropertyValue))];
            }
            set
            {
                // A text missing from the list gives -1 from IndexOf, and that -1 is passed on
                // unchanged.
                m_CurrentValue = m_ComboTransitionValues.IndexOf(value);
                m_BitManipulator.TransitionPropertyValue = m_CurrentValue;
                var propertyChanged = new PropertyAdapterUpdateEventArgs();
                propertyChanged.PropertyChangedReason = PropertyChangedReason.Other;
                OnPropertyChanged(propertyChanged);
            }
        }
    }
}
