/*
 * Holds one motor parameter's values keyed by frequency, and Value exposes that dictionary instead
 * of a single value. Created with one frequency, a parameter can gain others through AddFrequency.
 * GetValue picks the entry for a requested frequency, falling back to the Any entry.
 */
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Motor
{
    internal class MotorParameter : IMotorParameter
    {
        private readonly int m_Number;
        /// <summary>
        /// Always an IDictionary&lt;MotorFrequency, object&gt;, created with exactly one entry.
        /// </summary>
        private readonly object m_Values;
        private readonly string m_Unit;

        public MotorParameter(int number, MotorFrequency frequency, object value, string unit)
        {
            m_Number = number;
            m_Values = new Dictionary<MotorFrequency, object> { { frequency, value} };
            m_Unit = unit;
        }

        int IParameter.Number => m_Number;
        object IParameter.Value => m_Values;
        string IParameter.Unit => m_Unit;

        object IMotorParameter.GetValue(MotorFrequency frequency)
        {
            // E.g. with {FiftyHz: 0.9, SixtyHz: 0.91}, FiftyHz returns 0.9. A frequency that is
            // absent when no Any entry exists throws KeyNotFoundException.
            var values = (IDictionary<MotorFrequency, object>)((IParameter)this).Value;
            if (!values.ContainsKey(frequency))
            {
                return values[MotorFrequency.Any];
            }
            return values[frequency];
        }

        void IMotorParameter.AddFrequency(IParameter parameter)
        {
            var @this = (IParameter) this;
            var values = (IDictionary<MotorFrequency, object>) @this.Value;
            // Uses only the first entry of the other parameter's dictionary, which the constructor
            // creates with exactly one entry.
            var addValue = ((IDictionary<MotorFrequency, object>)parameter.Value).ElementAt(0);
            var frequency = addValue.Key;

            // An Any value cannot be combined with specific frequencies in either direction, and
            // each specific frequency can be added only once.
            if (frequency == MotorFrequency.Any)
            {
                throw new System.ArgumentException(
                    $"Frequency {frequency} must be used while creating object, (parameter {@this.Number}).");
            }
            if (values.ContainsKey(MotorFrequency.Any))
            {
                throw new System.ArgumentException(
                    $"Value for frequency [Any] exists. Can't add frequency {frequency} for (parameter {@this.Number}).");
            }
            if (values.ContainsKey(frequency))
            {
                throw new System.ArgumentException(
                    $"Frequency {frequency} has already been added (parameter {@this.Number}).");
            }
            values.Add(frequency, addValue.Value);
        }
     }
}
