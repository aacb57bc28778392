namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Helper.Enumeration
{
    /// <summary>
    /// Constants that are used for extraction of MDD attributes and proper bit population in MddMenu and MddSymbol.cs
    /// </summary>
    public static class ProfidriveConstant
    {
        // Bit 7, 6, 5, 4, 3 are used to identify 
        internal const byte MenuVariableBit = (byte) 0b0111_1000;

        // Bit 2, 1 are used for AccessLevel
        internal const byte AccessLevel = (byte) 0b0000_0110;

        /// <summary>
        /// Access strings; "rw" must be compared as a whole and not as "r" plus "w".
        /// </summary>
        internal const string Read = "r";
        internal const string Write = "w";
        internal const string ReadAndWrite = "rw";
        internal const string Invalid = "invalid";
        internal const string Dynamic = "DYNAMIC";

        /// <summary>
        /// Represents the actual bit values for PROFIDRIVE types constants
        /// </summary>
        public static class ProfidriveDTFormat
        {
            /// <summary>
            /// Signed types use sbyte and unsigned types use byte, so mixing them in comparisons
            /// needs casts.
            /// </summary>
            internal const sbyte Integer8 = 0b0000_0010;
            internal const sbyte Integer16 = 0b0000_0011;
            internal const sbyte Integer32 = 0b0000_0100;

            internal const byte Unsigned8 = 0b0000_0101;
            internal const byte Unsigned16 = 0b0000_0110;
            internal const byte Unsigned32 = 0b0000_0111;

            internal const byte FloatingPoint = 0b0000_1000;
            internal const byte OctetString = 0b0000_1010;

            /// <summary>
            /// 0x0D is 13 and lines up with SymbolDataType.TimeDifference.
            /// </summary>
            internal const byte TimeDifference = 0b0000_1101;

            /// <summary>
            /// These three are 52, 53 and 54, matching the time entries in SymbolDataType.
            /// </summary>
            internal const byte TimeOfDayWithoutDateIndication = 0b0011_0100;
            internal const byte TimeDifferenceWithDateIndication = 0b0011_0101;
            internal const byte TimeDifferenceWithoutDateIndication = 0b0011_0110;

            /// <summary>
            /// The codes 7, 8 and 9 shifted left by 3 give 56, 64 and 72, inside MenuVariableBit;
            /// they are not the 65 to 67 values in SymbolDataType.
            /// </summary>
            internal const byte BitType_MDD8 = (byte) 7 << 3;
            internal const byte BitType_MDD16 = (byte) 8 << 3;
            internal const byte BitType_MDD32 = (byte) 9 << 3;
        }
    }
}
