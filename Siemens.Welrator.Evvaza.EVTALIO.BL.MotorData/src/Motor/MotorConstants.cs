/*
 * Byte-backed enums for motor connection, unit system, frequency and change action, where the zero
 * member is each enum's default value.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Motor
{
    public enum ConnectionType : byte
    {
        Star = 0,
        Delta = 1
    }

    public enum SystemOfUnits: byte
    {
        SI = 0,
        US = 1
    }

    public enum MotorFrequency : byte
    {
        Any = 0,
        FiftyHz = 1,
        SixtyHz = 2
    }

    public enum MotorChangeAction : byte
    {
        None = 0,
        ResetStandardParameters = 1
    }
}
