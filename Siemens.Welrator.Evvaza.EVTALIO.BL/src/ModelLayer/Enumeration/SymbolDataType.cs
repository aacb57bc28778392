/*
 * Byte-backed data type codes. The values from 2 to 54 equal the ProfidriveDTFormat constants; for
 * example, Unsigned16 is 6 in both. None, at 0, is the default value.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration
{
    public enum SymbolDataType : byte
    {
        None = 0,
        Integer8 = 2,
        Integer16 = 3,
        Integer32 = 4,
        Unsigned8 = 5,
        Unsigned16 = 6,
        Unsigned32 = 7,
        FloatingPoint = 8,
        OctetString = 10,
        TimeDifference = 13,
        TimeOfDayWithoutDateIndication = 52,
        TimeDifferenceWithDateIndication = 53,
        TimeDifferenceWithoutDateIndication = 54,

        // Values used in .mdd corresponding to Bit type
        ByteType = 65,
        /// <summary>
        /// These three are consecutive (65, 66, 67) and lie above every PROFIDRIVE code listed
        /// here.
        /// </summary>
        WordType = 66,
        DoubleWordType = 67,
    }
}
