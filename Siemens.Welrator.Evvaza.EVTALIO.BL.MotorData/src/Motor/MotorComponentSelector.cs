/*
 * Applies a motor, chosen by code number, to one data set of the drive. The component table is
 * loaded on first use for the wrapper's firmware version. SetByCodeNumber finds the motor and
 * evaluates each of its parameters for the frequency and unit system that parameter p100 gives.
 * When the motor asks for a reset, default values for a fixed parameter list are added. Everything
 * is written in one SetParameters call, and nothing is written while an undo or redo runs. Dispose
 * also disposes the wrapper passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Motor
{
    sealed internal class MotorComponentSelector : IComponentSelector, IDisposable
    {
        /// <summary>
        /// Symbol name of p100, read without a data-set suffix; its value selects both frequency
        /// and unit system.
        /// </summary>
        private const string ParameterP100 = "v_p000100";

        private ConfigAccessWrapper m_ConfigWrapper;
        private IParameterizableComponentTable m_MotorComponentTable;

        public MotorComponentSelector(ConfigAccessWrapper configWrapper)
        {
            m_ConfigWrapper = configWrapper;
        }

        internal MotorComponentSelector(ConfigAccessWrapper configWrapper, IParameterizableComponentTable componentTable)
        {
            m_ConfigWrapper = configWrapper;
            m_MotorComponentTable = componentTable;
        }

        /// <summary>
        /// Fetched once from the shared map on first use unless the internal constructor supplied a
        /// table; the map itself caches one table per firmware version.
        /// </summary>
        IParameterizableComponentTable IComponentSelector.ComponentTable =>
            m_MotorComponentTable ??
            (m_MotorComponentTable = MotorDataTableMap.Instance.GetTable(m_ConfigWrapper.FwVersion));

        bool IComponentSelector.SetByCodeNumber(uint codeNr, uint dsIdx)
        {
            // Code number zero is treated as failure before any lookup.
            if (codeNr == 0)
            {
                return false;
            }

            var isThreadUpdating = m_ConfigWrapper.IsUndoRedoExecuting;

            // During undo or redo this reports success without looking up or writing anything.
            if (isThreadUpdating)
            {
                return true;
            }

            // Find returns the first match across all motor types; an unknown code number yields
            // false.
            var motor = ((IComponentSelector)this).ComponentTable.Find(x => ((IMotorComponent)x).CodeNumber == codeNr);
            return motor != null && SetMotorComponent((IMotorComponent)motor, dsIdx);
        }

        private ushort GetCurrentSystemOfUnitsValue()
        {
            return Convert.ToUInt16(m_ConfigWrapper.GetParameter(ParameterP100).CurrentValue);
        }

        /// <summary>
        /// p100 value 0 gives FiftyHz and 1 or 2 gives SixtyHz; any other value gives Any.
        /// </summary>
        private MotorFrequency GetFrequencyBasedOnP100()
        {
            var freq = MotorFrequency.Any;
            var currentValue = GetCurrentSystemOfUnitsValue();
            if (currentValue == 0)
            {
                freq = MotorFrequency.FiftyHz;
            }
            else if (currentValue == 1 || currentValue == 2)
            {
                freq = MotorFrequency.SixtyHz;
            }
            return freq;
        }

        /// <summary>
        /// Only p100 == 1 counts as US, so value 2 selects SixtyHz but still SI.
        /// </summary>
        private SystemOfUnits GetSystemOfUnits()
        {
            return GetCurrentSystemOfUnitsValue() == 1
                ? SystemOfUnits.US
                : SystemOfUnits.SI;
        }

        private bool SetMotorComponent(IMotorComponent motor, uint dataSetIndex)
        {
            var motorParameters = EvaluateMotorParameters(motor, dataSetIndex);
            var parametersToReset = GetParametersToReset(motor, dataSetIndex);

            // Merges the motor's own values and the reset defaults into the single map written by
            // SetParameters.
            var parametersToSet = motorParameters.Union(parametersToReset)
                .ToDictionary(x => x.Key, y => y.Value);
            return m_ConfigWrapper.SetParameters(parametersToSet);
        }

        private IDictionary<ISymbol, object> EvaluateMotorParameters(
            IMotorComponent motor, uint dataSetIndex)
        {
            // Copying into a SortedDictionary makes the loop visit parameter numbers in ascending
            // order.
            var keys = new SortedDictionary<int, IParameter>(motor.Parameters);

            IDictionary<ISymbol, object> symbolToValueMap = new Dictionary<ISymbol, object>();

            var frequency = GetFrequencyBasedOnP100();
            var isUs = GetSystemOfUnits() == SystemOfUnits.US;

            foreach (var key in keys.Keys)
            {
                var parameter = motor.Parameters[key];
                var paramSymbol = m_ConfigWrapper.GetParameter(parameter.Number, dataSetIndex);

                // A parameter with no symbol for this data set is skipped silently.
                if (paramSymbol == null)
                {
                    continue;
                }

                // The stored value is taken for the current frequency. Under US, p307 must hold a
                // boxed float, or the cast throws, and is scaled by 1.3410219, e.g. 2.0 becomes
                // about 2.682. p308 is zeroed under US and p309 under SI. p133 always takes the
                // motor's connection type.
                object value = ((IMotorParameter)parameter).GetValue(frequency);

                if (parameter.Number == 307 && isUs)
                {
                    value = (float)value * 1.3410219f;
                }
                else if (parameter.Number == 308 && isUs)
                {
                    value = 0;
                }
                else if (parameter.Number == 309 && !isUs)
                {
                    value = 0;
                }
                else if (parameter.Number == 133)
                {
                    value = Convert.ToUInt16(motor.ConnectionType);
                }

                symbolToValueMap.Add(paramSymbol, value);
            }
            return symbolToValueMap;
        }

        private IDictionary<ISymbol, object> GetParametersToReset(
            IMotorComponent motor, uint dataSetIndex)
        {
            IList<int> parameterNumbers = new List<int>() {
                321,
                322,
                324,
                350,
                354,
                356,
                358,
                360,
                604,
                605 };

            IDictionary<ISymbol, object> symbolToValueMap = new Dictionary<ISymbol, object>();

            // Only motors marked ResetStandardParameters get the reset list; all others return an
            // empty map.
            if (motor.ChangeAction == MotorChangeAction.ResetStandardParameters)
            {
                foreach (var number in parameterNumbers)
                {
                    var parameter = m_ConfigWrapper.GetParameter(number, dataSetIndex);
                    if (parameter != null)
                    {
                        // Each listed parameter that exists for the data set is set back to its
                        // symbol's DefaultValue.
                        symbolToValueMap.Add(parameter, parameter.DefaultValue);
                    }
                }
            }
            return symbolToValueMap;
        }

        /// <summary>
        /// Disposing the selector also disposes the wrapper it was given, so that wrapper must not
        /// be used afterwards.
        /// </summary>
        public void Dispose()
        {
            m_ConfigWrapper?.Dispose();
            m_ConfigWrapper = null;
            m_MotorComponentTable = null;
        }
    }
}
