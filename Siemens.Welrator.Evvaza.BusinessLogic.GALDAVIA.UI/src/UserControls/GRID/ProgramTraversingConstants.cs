namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID
{
    /// <summary>
    /// Contains all constant names of grid 
    /// </summary>
    internal class ProgramTraversingConstants
    {

        #region "Constants"

        /// <summary>
        /// Grid ID of Program Traversing Block Grid
        /// </summary>
        public const string ProgramTraversingBlockGrid = "ProgramTraversingBlock";

        /// <summary>
        /// String Constant For F2.4 Display Format
        /// </summary>
        public const string AccAndDecDisplayFormat = "0.0000";

        /// <summary>
        /// Parameter Index P2621
        /// </summary>
        public const int P2621 = 2621;
        
        /// <summary>
        /// Parameter Index P2622
        /// </summary>
        public const int P2622 = 2622;

        /// <summary>
        /// Parameter Index P2623
        /// </summary>
        public const int P2623 = 2623;

        /// <summary>
        /// Parameter Index P2617
        /// </summary>
        public const int P2617 = 2617;

        /// <summary>
        /// Parameter Index P2618
        /// </summary>
        public const int P2618 = 2618;

        /// <summary>
        /// Parameter Index P2619
        /// </summary>
        public const int P2619 = 2619;

        /// <summary>
        /// Parameter Index P2620
        /// </summary>
        public const int P2620 = 2620;
        #endregion

        #region "Column Names : The column names need to match the Column DisplayName defined in Grid.xml file"
        /// <summary>
        /// Each key must equal the column DisplayName in the grid definition file; a mismatch
        /// leaves the column unbound.
        /// </summary>
        internal static class ColumnKeys
        {
            /// <summary>
            /// Keys are compared as exact strings, so case and spacing matter.
            /// </summary>
            internal const string No = "No";
            internal const string Job = "Job";
            internal const string Parameter = "Parameter";
            internal const string Mode = "Mode";
            internal const string Position = "Position";
            internal const string Velocity = "Velocity";
            internal const string Acceleration = "Acceleration";
            internal const string Deceleration = "Deceleration";
            internal const string Transition = "Transition";
            internal const string Hide = "Hide";
        }
        #endregion

        #region "TRANSITION"
        /// <summary>
        /// Transition End
        /// </summary>
        public const string TranstionEnd = "END";

        /// <summary>
        /// Transition : Continue with stop
        /// </summary>
        public const string TranstionContinueWithStop = "CONTINUE WITH STOP";

        /// <summary>
        /// Transition Continue flying
        /// </summary>
        public const string TransitionContinueFlying = "CONTINUE FLYING";

        /// <summary>
        /// Transition continue external
        /// </summary>
        public const string TransitionContinueExternal = "CONTINUE EXTERNAL";

        /// <summary>
        /// Transition continue external wait
        /// </summary>
        public const string TransitionContinueExternalWait = "CONTINUE EXTERNAL WAIT";

        /// <summary>
        /// Transition Continue External Alarm
        /// </summary>
        public const string TransitionContinueExternalAlarm = "CONTINUE EXTERNAL ALARM";

        #endregion

        #region "MODE"

        /// <summary>
        /// Travel to position abs
        /// </summary>
        public const string ModeAbsolute = "ABSOLUTE";

        /// <summary>
        /// Travel to position relative
        /// </summary>
        public const string ModeRelative = "RELATIVE";

        /// <summary>
        /// Travel to positive position in modulo
        /// </summary>
        public const string ModeAbsPos = "ABS_POS";

        /// <summary>
        /// Travel to negative position in modulo
        /// </summary>
        public const string ModeAbsNeg = "ABS_NEG";

        #endregion

        #region "CellContentMessage"
        /// <summary>
        /// Message to display for position out of limits
        /// </summary>
        public const string Text_ValidInput = "Text_ValidInput";

        /// <summary>
        /// Message to display for position out of limits
        /// </summary>
        public const string Text_WrongDataType = "Text_WrongDataType";

        /// <summary>
        /// Text_NotInFormat
        /// </summary>
        public const string Text_NotInFormat = "Text_NotInFormat";

        #endregion
    }
}
