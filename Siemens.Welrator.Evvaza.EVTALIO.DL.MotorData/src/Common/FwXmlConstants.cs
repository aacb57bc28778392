/*
 * Collects the string literals used by the motor database XML handling: value type names, element
 * tags, the type attribute name and known tag values.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Common
{
    public static class FwXmlConstants
    {
        /// <summary>
        /// These are compared case-sensitively with the type attribute in
        /// MotorDatabaseParser.ConvertValue, so any new name here needs a matching case there.
        /// </summary>
        public static class DataTypes
        {
            public const string UInt8 = "UInt8";
            public const string UInt16 = "UInt16";
            public const string Int16 = "Int16";
            public const string UInt32 = "UInt32";
            public const string Float32 = "Float32";
            public const string String = "String";
        }

        /// <summary>
        /// These are the child element names of each constant node; the parser skips any other
        /// children.
        /// </summary>
        public static class Tags
        {
            public const string Name = "Name";
            public const string Number = "Number";
            public const string Value = "Value";
            public const string Unit = "Unit";
        }

        public static class Attributes
        {
            public const string Type = "type";
        }

        /// <summary>
        /// TagValues.Type holds "Typ", unlike Attributes.Type, which holds "type", so the two must
        /// not be swapped.
        /// </summary>
        public static class TagValues
        {
            public const string Id = "Id";

            public const string Mlfb = "MLFB";
            public const string Type = "Typ";
            public const string Eta50Hz = "Eta50Hz";
            public const string Eta60Hz = "Eta60Hz";
            public const string YD = "YD";
            public const string Connection = "Connection";

            public const string ARLDMotor = "ARLDMotor";

            public const string Frequency50Hz = "50Hz";
            public const string Frequency60Hz = "60Hz";
        }
    }
}
