/*
 * Holds one motor's identifying data (type, code number, Mlfb, connection type and change action)
 * and its parameters keyed by parameter number, all reached through explicit interface members.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Motor
{
    internal class MotorComponent : IMotorComponent
    {
        private readonly int m_Type;
        private readonly ushort m_CodeNumber;
        private readonly string m_Mlfb;
        private readonly ConnectionType m_ConnectionType;
        private readonly MotorChangeAction m_ChangeAction;
        /// <summary>
        /// Keyed by parameter number; AddParameter keeps at most one entry per number.
        /// </summary>
        private readonly Dictionary<int, IParameter> m_Parameters;

        public MotorComponent(int motorType, ushort codeNumber, string mlfb, ConnectionType connectionType,
            MotorChangeAction changeAction)
        {
            m_Type = motorType;
            m_CodeNumber = codeNumber;
            m_Mlfb = mlfb;
            m_ConnectionType = connectionType;
            m_ChangeAction = changeAction;

            m_Parameters = new Dictionary<int, IParameter>();
        }

        int IMotorComponent.Type => m_Type;
        ushort IMotorComponent.CodeNumber => m_CodeNumber;
        string IMotorComponent.Mlfb => m_Mlfb;
        ConnectionType IMotorComponent.ConnectionType => m_ConnectionType;
        MotorChangeAction IMotorComponent.ChangeAction => m_ChangeAction;

        Dictionary<int, IParameter> IParameterizable.Parameters => m_Parameters;

        /// <summary>
        /// When a parameter with the same number is already stored, the new one is merged into it
        /// as another frequency value instead of being added. One entry can then hold both the 50
        /// Hz and the 60 Hz value. If the stored entry is not an IMotorParameter, the merge is
        /// skipped.
        /// </summary>
        void IParameterizable.AddParameter(IParameter parameter)
        {
            IParameterizable @this = this;
            var motorParameters = @this.Parameters;

            if (motorParameters.ContainsKey(parameter.Number))
            {
                var motorParameter = motorParameters[parameter.Number] as IMotorParameter;
                motorParameter?.AddFrequency(parameter);
            }
            else
            {
                motorParameters.Add(parameter.Number, parameter);
            }
        }
    }
}
