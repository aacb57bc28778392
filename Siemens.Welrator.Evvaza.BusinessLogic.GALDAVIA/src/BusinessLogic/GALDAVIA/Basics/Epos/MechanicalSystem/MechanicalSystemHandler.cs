using System;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Interfaces;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.MechanicalSystem
{
    /// <summary>
    /// Works out the limit of the mechanical system's length units from the gear ratio: the length units
    /// per motor revolution (p29247 × p29248 / p29249) must fit the drive's 32-bit position value.
    /// </summary>
    internal class MechanicalSystemHandler
    {
        private const ushort DoTypeServo = 2;

        private const ushort LoadRevolutions = 29248;

        private const ushort MotorRevolutions = 29249;

        private readonly ISymbolValueHandler m_SymbolsHandler;

        public MechanicalSystemHandler(ISymbolValueHandler symbols)
        {
            m_SymbolsHandler = symbols ?? throw new ArgumentNullException("symbols", "Failed to retrieve ISymbolValueHandler object!!");
        }

        /// <summary>
        /// The largest LU per load revolution (p29247) for the gear of p29249 motor revolutions to
        /// p29248 load revolutions: int.MaxValue LU per motor revolution, at most int.MaxValue.
        /// </summary>
        public long CalculateMaxLuPerLoadRevolution()
        {
            long loadRevolutions = Value(LoadRevolutions);
            long motorRevolutions = Value(MotorRevolutions);
            return Math.Min(int.MaxValue, int.MaxValue * motorRevolutions / loadRevolutions);
        }

        /// <summary>A servo parameter's value; online, one not read yet is read from the drive first.</summary>
        private long Value(ushort number)
        {
            if (m_SymbolsHandler.GetValue(DoTypeServo, number) == null)
                m_SymbolsHandler.ReadSync(DoTypeServo, number);
            return Convert.ToInt64(m_SymbolsHandler.GetValue(DoTypeServo, number));
        }
    }
}
