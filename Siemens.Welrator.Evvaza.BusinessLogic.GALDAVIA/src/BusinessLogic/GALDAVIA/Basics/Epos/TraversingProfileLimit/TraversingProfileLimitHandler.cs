using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Interfaces;
using System;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.TraversingProfileLimit
{
    /// <summary>
    /// Works out ramp and jerk times from drive parameters. A missing value is read online once,
    /// and the calculation throws if it is still absent.
    /// </summary>
    internal class TraversingProfileLimitHandler : ITraversingProfileLimitHandler
    {
        private readonly ISymbolValueHandler m_SymbolsHandler;

        private const ushort DoTypeServo = 2;

        private const ushort MaxDeceleration = 2573;

        private const ushort MaxVelocity = 2571;

        private const ushort MaxAcceleration = 2572;

        private const ushort MaxJerk = 2574;

        private const ushort MaxSpeed = 1082;

        private const ushort LuPerLoadRevolution = 29247;

        private const string FailureMessage = "Failed to retrieve ISymbolValueHandler object!!";

        /// <summary>
        /// To get the maximum velocity of traversing of Revo
        /// </summary>
        private int GetMaxVelocity
        {
            get { return GetSymbolCurrentValue(DoTypeServo, MaxVelocity); }
        }

        /// <summary>
        /// To get the per lu of traversing Revo
        /// </summary>
        private int GetLuPerLoadRevolution
        {
            get { return GetSymbolCurrentValue(DoTypeServo, LuPerLoadRevolution); }
        }

        /// <summary>
        /// To get the maximum acceleration of traversing Revo
        /// </summary>
        private int GetMaxAcceleration
        {
            get { return GetSymbolCurrentValue(DoTypeServo, MaxAcceleration); }
        }

        /// <summary>
        /// To get the maximum deceleration of traversing revo
        /// </summary>
        private int GetMaxDeceleration
        {
            get { return GetSymbolCurrentValue(DoTypeServo, MaxDeceleration); }
        }

        /// <summary>
        /// To get the maximum speed of Fu
        /// </summary>
        internal int GetMaxSpeed
        {
            get { return GetSymbolCurrentValue(DoTypeServo, MaxSpeed); }
        }

        /// <summary>
        /// To get the maximum jerk of Fu
        /// </summary>
        private int GetMaxJerk
        {
            get { return GetSymbolCurrentValue(DoTypeServo, MaxJerk); }
        }

        /// <summary>
        /// To get the correct speed data to debug the value during download of Fu
        /// </summary>
        private ulong CorrespondSpeedData
        {
            // The cast to ulong comes after the int value. A negative velocity therefore wraps
            // around to a very large value.
            get { return (ulong)GetMaxVelocity * 1000; }
        }

        /// <summary>
        /// To get the acceleration time of Fu
        /// </summary>
        private double AccelerationTime
        {
            // This is an int multiplication, so it overflows silently for accelerations above
            // about 35.7 million.
            get { return 60 * GetMaxAcceleration; }
        }

        /// <summary>
        /// To get the Deceleration time
        /// </summary>
        private double DelayTime
        {
            get { return 60 * GetMaxDeceleration; }
        }

        /// <summary>
        /// To get the ramp down speed data to dbg the value during download of Fu
        /// </summary>
        private double RampDownSpeedData
        {
            // The int max speed is divided by a double speed, so the result is a fractional
            // double. Example: 3000 / 1500 = 2.0.
            get { return GetMaxSpeed / GetCorrespondSpeed(); }
        }

        public TraversingProfileLimitHandler(ISymbolValueHandler symbols)
        {
            m_SymbolsHandler = symbols ?? throw new ArgumentNullException("symbols", FailureMessage);
        }

        /// <summary>
        /// Get the symbol current value for the problem domain
        /// </summary>
        /// <param name="doId"></param>
        /// <param name="revolutionParam"></param>
        /// <returns></returns>
        private int GetSymbolCurrentValue(ushort doId, ushort revolutionParam)
        {
            // Both a cached value and an online read are converted with Convert.ToInt32, so
            // non-integer values are rounded.
            object symbolValue = m_SymbolsHandler.GetValue(doId, revolutionParam);

            if (symbolValue != null)
            {
                return Convert.ToInt32(symbolValue);
            }
            //if value is not present then trigger the read via sonline access
            m_SymbolsHandler.ReadSync(doId, revolutionParam);

            symbolValue = m_SymbolsHandler.GetValue(doId, revolutionParam);

            if (symbolValue == null)
            {
                // ArgumentNullException is used here as a "value unavailable" signal. Its message
                // ends up in the parameter-name slot.
                throw new ArgumentNullException("Parameter value is null: " + revolutionParam);
            }
            return Convert.ToInt32(symbolValue);
        }

        /// <summary>
        /// To get the CorrespondSpeed value to debug correctly
        /// </summary>
        /// <returns>Return correct speed</returns>
        public double GetCorrespondSpeed()
        {
            // Example: velocity 3000 and 10000 LU per revolution give 3,000,000 / 10000 = 300. An
            // LU value of 0 gives Infinity and does not throw.
            return (double)CorrespondSpeedData / GetLuPerLoadRevolution;
        }

        /// <summary>
        /// To get the AccelerationTime
        /// </summary>
        /// <returns>Return acceleration time</returns>
        public double GetAccelerationTime()
        {
            // Example: velocity 6000 and acceleration 100 give 6000 / 6000 = 0.1. The divisor is a
            // double, so an acceleration of 0 gives Infinity.
            return GetMaxVelocity / AccelerationTime;
        }

        /// <summary>
        /// To get the DelayTime
        /// </summary>
        /// <returns>Return delay time</returns>
        public double GetDelayTime()
        {
            return GetMaxVelocity / DelayTime;
        }

        /// <summary>
        /// To get the RampDownDelayTime
        /// </summary>
        /// <returns>Return ramp down delay time</returns>
        public double GetRampDownDelayTime()
        {
            // This reads parameters 1082, 2571, 29247 and 2573, so each of them can trigger an
            // online read or throw.
            return RampDownSpeedData * GetDelayTime();
        }

        /// <summary>
        /// To get the MinAccelerationJerkTime
        /// </summary>
        /// <returns>Return minimum acceleration jerk time</returns>
        public double GetMinAccelerationJerkTime()
        {
            // The cast to double prevents integer division. Example: 1000 / 400 = 2.5. A jerk of 0
            // gives Infinity or NaN.
            return (double)GetMaxAcceleration / GetMaxJerk;
        }

        /// <summary>
        /// To get the GetMinDecelerationJerkTime
        /// </summary>
        /// <returns>Return minimum deceleration jerk time</returns>
        public double GetMinDecelerationJerkTime()
        {
            return (double)GetMaxDeceleration / GetMaxJerk;
        }
    }
}
