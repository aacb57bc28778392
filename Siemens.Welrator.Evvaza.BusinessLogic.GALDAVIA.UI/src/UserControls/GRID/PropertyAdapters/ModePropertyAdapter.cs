/*
 * Presents the positioning mode of a traversing block row as a combo box with four fixed entries,
 * ids 0 to 3, whose texts come from the localized resources. The list is built once in the
 * constructor. The getter asks the BitManipulator to decode the stored mode and uses the result as
 * a list position. The setter sends the chosen entry's list position back through the
 * BitManipulator and raises a change notification.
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
    internal class ModePropertyAdapter : PropertyAdapterBase<string>
    {
        private object m_CurrentValue;
        private IList m_ComboModeValues;
        private readonly BitManipulator m_BitManipulator;
        public ModePropertyAdapter(ProgramTraversingBlockBrowsable propertyContainer, TraversingBlockDataItem traversingBlockData)
            : base(propertyContainer, traversingBlockData)
        {
            LoadValuesForMode();
            m_BitManipulator = traversingBlockData.BitManipulator;
        }

        private void LoadValuesForMode()
        {
            var modeValues = new Dictionary<ushort, string>
                                    {
                                        { 0, new MultiLanguageString("ABSOLUTE", typeof(Resources.V90PNResources)).ToString() },
                                        { 1, new MultiLanguageString("RELATIVE", typeof(Resources.V90PNResources)).ToString() },
                                        { 2, new MultiLanguageString("ABS_POS", typeof(Resources.V90PNResources)).ToString() },
                                        { 3, new MultiLanguageString("ABS_NEG", typeof(Resources.V90PNResources)).ToString() }
                                    };
            m_ComboModeValues = new List<string>();
            foreach (var key in modeValues.Keys)
            {
                // Each entry reads as the id in brackets, two spaces and then the localized text,
                // e.g. "[1]  " followed by the RELATIVE text.
                m_ComboModeValues.Add("[" + key + "]" + "  " + modeValues[key]);
            }
        }

        public override TypeConverter TypeConverter
        {
            get
            {
                // A new converter is handed out on each call, always over the same list, so the
                // combo box offers exactly these four entries.
                return new ModeTypeConverter(m_ComboModeValues);
            }
        }

        public override object PropertyValue
        {
            get
            {
                // The decoded mode is used directly as the list position, so mode 2 selects the
                // third entry, the one built from key 2.
                return m_ComboModeValues[Convert.ToUInt16(m_BitManipulator.GetModeValue(m_BitManipulator.ModePropertyValue))];
            }
            set
            {
                // IndexOf gives the chosen text's list position, or -1 if the text is not in the
                // list. That position is what the BitManipulator receives as the new mode.
                m_CurrentValue = m_ComboModeValues.IndexOf(value);
                m_BitManipulator.ModePropertyValue = m_CurrentValue;
                var propertyChanged = new PropertyAdapterUpdateEventArgs();
                propertyChanged.PropertyChangedReason = PropertyChangedReason.Other;
                OnPropertyChanged(propertyChanged);
            }
        }
    }
}
