/*
 * Turns one tagged list of parameter constants from the firmware data into a motor component and
 * adds it to the table. Identity fields come from the entries named Id, MLFB, Typ and YD or
 * Connection. Every entry with a nonzero number becomes a frequency-tagged parameter. Entries that
 * share a number but end in 50Hz and 60Hz are merged into one parameter by AddParameter. The
 * "ARLDMotor" tag marks motors whose standard parameters are reset when the motor is applied.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Motor
{
    internal class MotorDataCollector : IFwDataCollector
    {
        private readonly IParameterizableComponentTable m_MotorTable;

        public MotorDataCollector(IParameterizableComponentTable motorTable)
        {
            m_MotorTable = motorTable;
        }

        void IFwDataCollector.Collect(string tagName, IList<IParamConstant> paramConstItems)
        {
            // A null tag, a null list or an empty list throws instead of adding an empty motor.
            if (tagName == null)
            {
                throw new ArgumentNullException(nameof(tagName));
            }

            if (paramConstItems == null)
            {
                throw new ArgumentNullException(nameof(paramConstItems));
            }

            if (paramConstItems.Count == 0)
            {
                throw new ArgumentException($"{nameof(paramConstItems)} cannot be empty.");
            }

            var changeAction = MotorChangeAction.None;
            if (tagName == "ARLDMotor")
            {
                changeAction = MotorChangeAction.ResetStandardParameters;
            }

            // Must run before the parameter loop because it renumbers the Eta entries to 309 and
            // the YD/Connection entries to 133. With those numbers set, the loop then adds them as
            // parameters.
            var motor = CreateMotorComponent(paramConstItems, changeAction);

            foreach (var paramConst in paramConstItems)
            {
                // Entries numbered 0 are not stored as parameters.
                if (paramConst.Number != 0)
                {
                    var parameter = CreateParameter(paramConst);
                    motor.AddParameter(parameter);
                }
            }
            m_MotorTable.Add(motor);
        }

        private IParameter CreateParameter(IParamConstant constant)
        {
            var freq = MotorFrequency.Any;
            // E.g. "Eta50Hz" gives FiftyHz, "Eta60Hz" gives SixtyHz, and any other name gives Any,
            // which AddFrequency will not merge.
            if (constant.Name.EndsWith("50Hz"))
            {
                freq = MotorFrequency.FiftyHz;
            }
            else if (constant.Name.EndsWith("60Hz"))
            {
                freq = MotorFrequency.SixtyHz;
            }

            return new MotorParameter(constant.Number, freq, constant.Value, constant.Unit);
        }

        private IMotorComponent CreateMotorComponent(IList<IParamConstant> paramConstItems, MotorChangeAction changeAction)
        {
            ushort code = 0;
            var type = 0;
            var mlfb = string.Empty;
            var conn = ConnectionType.Star;

            foreach (var tuple in paramConstItems)
            {
                switch (tuple.Name)
                {
                    case "Id":
                        // This unboxing cast requires Value to be a boxed ushort; any other type
                        // throws InvalidCastException.
                        code = (ushort)tuple.Value;
                        break;
                    case "MLFB":
                        mlfb = tuple.Value.ToString();
                        break;
                    case "Typ":
                        type = Convert.ToInt32(tuple.Value);
                        break;
                    case "Eta50Hz":
                    case "Eta60Hz":
                        tuple.Number = 309;
                        break;
                    case "YD":
                    case "Connection":
                        tuple.Number = 133;
                        // A value of 2 selects Delta; any other value, or no such entry, leaves
                        // Star.
                        conn = Convert.ToUInt16(tuple.Value) == 2 ? ConnectionType.Delta : ConnectionType.Star;
                        break;
                    default:
                        continue;
                }
            }

            var motor = new MotorComponent(type, code, mlfb, conn, changeAction);
            return motor;
        }
    }
}
