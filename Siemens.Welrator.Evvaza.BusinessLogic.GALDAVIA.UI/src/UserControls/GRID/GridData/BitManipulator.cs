using Siemens.Automation.Basics;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData
{
    /// <summary>
    /// BitManipulator class is to manage we have bit values with the input parameter.
    /// </summary>
    internal class BitManipulator
    {
        private object m_ModeDecimalValue;
        private object m_TransitionDecimalValue;
        private readonly Interfaces.ISymbols m_Symbols;
        private readonly SymbolProvider.Symbol m_ParamSymbol;
        private object m_HideValue;
        private readonly bool m_IsOnline;
        private readonly ushort m_RowIndex;
        private readonly object[] m_ParmeterCurrentValue;
        /// <summary>
        /// Constructor to create the bit manipulator for a row
        /// </summary>
        /// <param name="coloumnDetails"></param>
        /// <param name="traversingBlockDataRow"></param>
        public BitManipulator(ColoumnDetails coloumnDetails, TraversingBlockDataRow traversingBlockDataRow)
        {
            m_ParmeterCurrentValue = coloumnDetails.ParameterCurrentValue;
            m_ParamSymbol = coloumnDetails.ParamSymbol;
            m_IsOnline = traversingBlockDataRow.IsOnline;
            m_RowIndex = traversingBlockDataRow.Index;
            m_Symbols = traversingBlockDataRow.Symbols;
            // Splits the packed word once at construction. From then on, the split fields are the
            // source used when repacking.
            UpdateSplitDecimalValue(ParmeterIndexValue);
        }

        public object ParmeterIndexValue => m_ParmeterCurrentValue[m_RowIndex];

        /// <summary>
        /// Method to update the parameter value from the Main mode ,transition mode and Hide flag.
        /// </summary>
        private void UpdateParameterValue()
        {
            // Repacks the word as mode + transition + hide. For example, mode 512 + transition 48
            // + hide 1 gives 561.
            m_ParmeterCurrentValue[m_RowIndex] =
                                 System.Convert.ToInt32(ModePropertyValue) +
                                 System.Convert.ToInt32(TransitionPropertyValue) +
                                 System.Convert.ToInt32(HidePropertyValue);
            // Online, the whole array is written to the device. In both modes it is committed to
            // the project.
            m_ParamSymbol.CurrentValue = m_ParmeterCurrentValue;
            if (m_IsOnline)
            {
                (m_Symbols as Interfaces.ISymbolWriter)?.WriteSync(m_ParamSymbol);
            }
            m_ParamSymbol?.Commit();
        }

        /// <summary>
        /// PropertyValue for Modemanager 
        /// </summary>
        public object ModePropertyValue
        {
            get
            { return m_ModeDecimalValue; }
            set
            {
                // The conversion already sets the field, and this assignment stores the same value
                // again.
                m_ModeDecimalValue = ConvertToModeDecimalValue(value);
                UpdateParameterValue();
            }
        }

        /// <summary>
        /// PropertyValue for Transitionmanager 
        /// </summary>
        public object TransitionPropertyValue
        {
            get
            { return m_TransitionDecimalValue; }
            set
            {
                m_TransitionDecimalValue = ConvertToTransitionDecimalValue(value);
                UpdateParameterValue();
            }
        }

        /// <summary>
        /// PropertyValue for Hide flag
        /// </summary>
        public bool HidePropertyValue
        {
            get { return System.Convert.ToBoolean(m_HideValue); }
            set
            {
                m_HideValue = value;
                UpdateParameterValue();
            }
        }

        /// <summary>
        /// Converts the value added into Main mode combobox to a decimal value
        /// </summary>
        /// <param name="value"> value added into Main mode combobox</param>
        /// <returns></returns>
        internal int ConvertToModeDecimalValue(object value)
        {
            int decimalValue = 0;
            var convertedValue = System.Convert.ToUInt16(value);
            // Mode choices 1 to 3 map to 256, 512 and 768, which sit in bits 8 to 11. Any other
            // input gives 0.
            switch (convertedValue)
            {
                case 1:
                    decimalValue = 256;
                    break;
                case 2:
                    decimalValue = 512;
                    break;
                case 3:
                    decimalValue = 768;
                    break;
            }
            m_ModeDecimalValue = decimalValue;
            return decimalValue;
        }

        /// <summary>
        /// Converts the value added into transition combobox to a decimal value
        /// </summary>
        /// <param name="value"> value added into transition Manager combobox</param>
        /// <returns></returns>
        internal int ConvertToTransitionDecimalValue(object value)
        {
            int decimalValue = 0;
            var convertedValue = System.Convert.ToUInt16(value);
            // Transition choices 0 to 5 map to 0, 16, 32, 48, 64 and 80, which sit in bits 4 to 7.
            // Any other input gives 0.
            switch (convertedValue)
            {
                case 1:
                    decimalValue = 16;
                    break;
                case 2:
                    decimalValue = 32;
                    break;
                case 3:
                    decimalValue = 48;
                    break;
                case 4:
                    decimalValue = 64;
                    break;
                case 5:
                    decimalValue = 80;
                    break;
                case 0:
                    decimalValue = 0;
                    break;
            }
            m_TransitionDecimalValue = decimalValue;
            return decimalValue;
        }

        /// <summary>
        /// To map the decimal value to Combobox value 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal object GetModeValue(object value)
        {
            // An exact match returns directly. Any other value is masked and looked up again. For
            // example, 561 masks to 512, which returns 2.
            switch (System.Convert.ToUInt16(value))
            {
                case 256: return 1;
                case 512: return 2;
                case 768: return 3;
                case 0: return 0;
                default:
                    return SplitValueForMode(value);
            }
        }

        /// <summary>
        /// Method to split the bit value for a mode 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private object SplitValueForMode(object value)
        {
            // Mask the value to get only bits
            return GetModeValue((ushort)((3840) & (System.Convert.ToInt32(value))));
        }

        /// <summary>
        /// To map the decimal value to Combobox value 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal object GetTransitionValue(object value)
        {
            var convertedValue = System.Convert.ToUInt16(value);
            switch (convertedValue)
            {
                case 16: return 1;
                case 32: return 2;
                case 48: return 3;
                case 64: return 4;
                case 80: return 5;
                case 0: return 0;
                default:
                    return SplitValueForTransition(value);
            }
        }

        /// <summary>
        /// Method to split the bit value for Transition
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private object SplitValueForTransition(object value)
        {
            // Mask the value to get only bits
            return GetTransitionValue((ushort)((240) & (System.Convert.ToInt32(value))));
        }

        /// <summary>
        /// Method to split the mode,Transition and Hide bit value.
        /// </summary>
        /// <param name="currentValue"></param>
        private void UpdateSplitDecimalValue(object currentValue)
        {
            int currentDecimalValue = System.Convert.ToInt32(currentValue);

            // Mask the value to get only bits 
            int hideValue = (ushort)((15) & (currentDecimalValue));

            // If the Hide bit is set, remove it from the value and keep the Hide flag
            if (hideValue == 1)
            {
                currentDecimalValue--;
                m_HideValue = hideValue;
            }

            // Mask the value for Transition Manager bit and set the Transition value 
            m_TransitionDecimalValue = (ushort)((255) & (currentDecimalValue));
            // Mask the value for Mode Manager bit and set the Mode value
            m_ModeDecimalValue = (ushort)((3840) & (currentDecimalValue));
        }
    }
}
