/*
 * Shared numeric identifiers for digital-input handling: the drive object read and written (2),
 * the function codes a DI parameter can hold, and the four DI parameter numbers. DiDoContainer
 * maps DI labels to these parameters and writes the codes into them.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common
{
    internal static class AppConstants
    {
        #region Constants and Variables
        /// <summary>
        /// Drive object id passed with every DI parameter read and write in DiDoContainer.
        /// </summary>
        public const ushort StandardTelegramToDOID = 2;
        public const ushort DefaultSelectedValue = 0;

        //DI Command PZD selection
        public const int DiParamNone = 0;
        /// <summary>
        /// Codes stored in a DI parameter. DiDoContainer writes 3 or 4 when a DI is bound to a
        /// limit and writes DiParamNone to release it.
        /// </summary>
        public const int DiResetAlarm = 2;
        public const int DiClockWiseLimit = 3;
        public const int DiCounterClockWiseLimit = 4;

        //DI Command
        public const int DIParaValueNone = 0;
        /// <summary>
        /// Further codes that may already sit in a DI parameter; they are only turned into display
        /// text for the conflict message.
        /// </summary>
        public const int DiTorqueLimit = 11;
        public const int DiSpeedLimit = 20;
        public const int DiReferencing = 24;
        public const int DiEmergencyStop = 29;

        //DI Parameter Values
        public const ushort DI1ParameterDONumber = 29301;
        /// <summary>
        /// Each DI parameter number is one above the previous, so DI1 to DI4 are 29301 to 29304.
        /// </summary>
        public const ushort DI2ParameterDONumber = DI1ParameterDONumber + 1;
        public const ushort DI3ParameterDONumber = DI2ParameterDONumber + 1;
        public const ushort DI4ParameterDONumber = DI3ParameterDONumber + 1;
        #endregion
    }
}
