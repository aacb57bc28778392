using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Interfaces;
using System;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService
{
    /// <summary>
    /// Copies or derives servo and control unit values that the drive needs but that are not
    /// entered directly: max speed, motor code, multiturn resolution and encoder data.
    /// </summary>
    internal class ToDoMissingParametersHandler
    {
        private ISymbolValueHandler m_symbolsHandler;

        const ushort doTypeControlUnit = 1;
        const ushort doTypeServo = 2;

        const ushort encoderTypeInfo = 404;
        const ushort stepsPerRevolutionSensor = 408;
        const ushort shiftFactorXist1 = 418;
        const ushort shiftFactorXist2 = 419;
        const ushort distinguishableRevolutionSensor = 421;

        const ushort maxSpeed = 1082;
        const ushort mtmaxSpeed = 1083;

        const ushort motorID = 29000;
        const ushort motorCode = 29850;
        const ushort multiturnResolution = 29871;

        public ToDoMissingParametersHandler(ISymbolValueHandler symbols)
        {
            m_symbolsHandler = symbols ?? throw new ArgumentNullException("symbols", "Failed to retieve ISymbolValueHandler object!!");
        }

        public void SetParameter()
        {
            // Order matters: 29871 is derived from 29850, and the encoder values are derived from
            // 29871.
            SetParameter1082();
            SetDependentParameters();
            SetMissingEncoderParameters();
        }

        internal void SetParameter1082()
        {
            // Copies p1083 into p1082 on the servo object unchanged.
            object value1083 = m_symbolsHandler.GetValue(doTypeServo, mtmaxSpeed);
            m_symbolsHandler.SetValue(doTypeServo, maxSpeed, value1083);
        }

        /// <summary>
        /// Parameters related to the Motor Selection - 29000
        /// </summary>
        internal void SetDependentParameters()
        {
            SetParameter29850();
            SetParameter29871();
        }

        /// <summary>
        /// Parameter 29850 is a write only parameter -  but write operation is essential set Cyvetra MediaLoad
        /// </summary>
        /// <remarks>
        /// As Parameter 29850 hold the Motor Code value and for all the pulldown parameters 29851 onwards holds the motor code as max value and to populate the pull-down values, the MCode need to be written.
        /// </remarks>
        internal void SetParameter29850()
        {
            object value29000 = m_symbolsHandler.GetValue(doTypeServo, motorID);
            // Read from the servo object but written to the control unit object.
            m_symbolsHandler.SetValue(doTypeControlUnit, motorCode, value29000);
        }
        internal void SetParameter29871()
        {
            // Works by position: the index of the motor code in its own value range selects the
            // entry at that same index in the 29871 range, so both ranges must be parallel.
            // Example: a code at position 3 selects range entry 3.
            int index = GetIndex(doTypeControlUnit, motorCode);
            SetIndexValue(doTypeControlUnit, multiturnResolution, index);
        }
        internal int GetIndex(ushort DoId, ushort paramNumber)
        {
            var currentValue = m_symbolsHandler.GetValue(DoId, paramNumber).ToString();
            // The "default value" is expected to be an object array of allowed values; any other
            // type causes an InvalidCastException.
            object[] range = (object[])m_symbolsHandler.GetDefaultValue(DoId, paramNumber);
            // Returns -1 when the current value is not in the range, and SetIndexValue then throws
            // IndexOutOfRangeException.
            int index1 = Array.FindIndex(range, row => row.ToString() == currentValue);
            return index1;
        }
        internal void SetIndexValue(ushort DoId, ushort paramNumber, int index)
        {
            object[] range = (object[])m_symbolsHandler.GetDefaultValue(DoId, paramNumber);
            object reqindex = range[index];
            m_symbolsHandler.SetValue(DoId, paramNumber, reqindex);
        }

        /// <summary>
        /// If the Register "Advanced Encoder Settings" is not opened, need to set the following Parameters to the default value which corresponds to the default Multiturn resolution - 29871
        /// If the Register is opened, value of the parameters will be set by the cyvetra MediaLoad
        /// </summary>
        /// <exception cref="InvalidOperationException">If the paramater 29871 does not contain a valid value</exception>

        internal void SetMissingEncoderParameters()
        {
            // The value read is the multiturn resolution itself, not an index, and it is copied to
            // p421 before being validated.
            var multiTurnIndex = m_symbolsHandler.GetValue(doTypeControlUnit, multiturnResolution);
            m_symbolsHandler.SetValue(doTypeServo, distinguishableRevolutionSensor, multiTurnIndex);

            // Each case writes a fixed set of p404, p408, p418 and p419; any value other than 0, 1
            // or 4096 throws after p421 has already been written.
            switch (multiTurnIndex.ToString())
            {
                case "0":
                    m_symbolsHandler.SetValue(doTypeServo, encoderTypeInfo, 1085448);
                    m_symbolsHandler.SetValue(doTypeServo, stepsPerRevolutionSensor, 2500);
                    m_symbolsHandler.SetValue(doTypeServo, shiftFactorXist1, 2);
                    m_symbolsHandler.SetValue(doTypeServo, shiftFactorXist2, 0);
                    break;
                case "1":
                    m_symbolsHandler.SetValue(doTypeServo, encoderTypeInfo, 1048706);
                    m_symbolsHandler.SetValue(doTypeServo, stepsPerRevolutionSensor, 2048);
                    m_symbolsHandler.SetValue(doTypeServo, shiftFactorXist1, 12);
                    m_symbolsHandler.SetValue(doTypeServo, shiftFactorXist2, 10);
                    break;
                case "4096":
                    m_symbolsHandler.SetValue(doTypeServo, encoderTypeInfo, 1048710);
                    m_symbolsHandler.SetValue(doTypeServo, stepsPerRevolutionSensor, 2048);
                    m_symbolsHandler.SetValue(doTypeServo, shiftFactorXist1, 11);
                    m_symbolsHandler.SetValue(doTypeServo, shiftFactorXist2, 9);
                    break;
                default:
                    throw new InvalidOperationException("Invalid Parameter Value: " + multiTurnIndex.ToString());
            }
        }
    }
}
