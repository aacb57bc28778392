/*
 * Stores motor components grouped into lists by motor type and finds one of them with a
 * caller-supplied predicate. Components are added as the data is collected; Find walks the groups
 * and returns the first match, or null if none matches.
 */
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Motor
{
    internal class MotorComponentTable : IParameterizableComponentTable
    {
        private readonly IDictionary<int, IList<IMotorComponent>> m_MotorsByType;

        public MotorComponentTable()
        {
            m_MotorsByType = new Dictionary<int, IList<IMotorComponent>>();
        }

        bool IParameterizableComponentTable.IsEmpty => m_MotorsByType.Count == 0;

        /// <summary>
        /// Casts to IMotorComponent, so any other IParameterizable throws InvalidCastException;
        /// equal motors are not detected and are all kept.
        /// </summary>
        void IParameterizableComponentTable.Add(IParameterizable component)
        {
            var motor = (IMotorComponent)component;
            IList<IMotorComponent> motorsByType;
            var motorType = motor.Type;

            if (m_MotorsByType.ContainsKey(motorType))
            {
                motorsByType = m_MotorsByType[motorType];
            }
            else
            {
                motorsByType = new List<IMotorComponent>();
                m_MotorsByType.Add(motorType, motorsByType);
            }

            motorsByType.Add(motor);
        }

        /// <summary>
        /// Passing the Func&lt;IParameterizable, bool&gt; where a Func&lt;IMotorComponent, bool&gt;
        /// is expected relies on delegate contravariance.
        /// </summary>
        IParameterizable IParameterizableComponentTable.Find(System.Func<IParameterizable, bool> predicate)
        {
            return FindOneMotor(predicate);
        }

        private IMotorComponent FindOneMotor(System.Func<IMotorComponent, bool> predicate)
        {
            IMotorComponent motor = null;

            // Stops at the first group that has a match, so between groups the winner follows
            // dictionary enumeration order.
            foreach (var motorsByType in m_MotorsByType)
            {
                motor = motorsByType.Value.FirstOrDefault(predicate);
                if (motor != null)
                {
                    break;
                }
            }

            return motor;
        }
    }
}
