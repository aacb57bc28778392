namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic
{
    internal class MessageDescId
    {
        internal const string RamToRom = "MESSAGE_DESC_RAM_TO_ROM";

        internal const string CheckCompatibility =
            "MESSAGE_DESC_CHECK_COMPATIBILITY_PRECONDITION";

        internal const string CheckPhysicalDeviceSlotNumber = "MESSAGE_DESC_CHECK_PHYSICALDEVICESLOTNUMBER_PRECONDITION";

        internal const string TelegramConfiguration = "MESSAGE_DESC_TELEGRAM_CONFIGURATION";

        internal const string MasterControlActive = "MESSAGE_DESC_AXIS_CONTROL_ACTIVE";

        internal const string OperationEnabled = "MESSAGE_DESC_OPERATION_ENABLED";

        internal const string ConnectedMasterIsOnline = "MESSAGE_DESC_CONNECTED_MASTER_ONLINE";

        internal const string DriveInReservedState = "MESSAGE_DESC_DRIVE_IN_RESERVED_STATE";
    }
}
