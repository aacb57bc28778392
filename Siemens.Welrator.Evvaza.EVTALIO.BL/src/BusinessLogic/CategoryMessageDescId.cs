/*
 * Holds fixed string keys for message categories as internal constants, so every caller uses the
 * same spelling of each key.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic
{
    internal class CategoryMessageDescId
    {
        internal const string RamToRom = "CATEGORY_MESSAGE_DESC_RAM_TO_ROM";

        internal const string CompatibilityDownloadCheck = "CATEGORY_MESSAGE_DESC_CHECK_COMPATIBILITY_DOWNLOAD_PRECONDITIION";

        internal const string AxisControlActive = "CATEGORY_MESSAGE_DESC_AXISCONTROLACTIVE";

        internal const string StopDrive = "CATEGORY_MESSAGE_DESC_STOPDRIVE";

        internal const string CheckPhysicalDeviceSlotNumber = "CATEGORY_MESSAGE_DESC_CHECK_PHYSICALDEVICESLOTNUMBER_PRECONDITION";

        internal const string TelegramConfiguration = "CATEGORY_MESSAGE_DESC_TELEGRAM_CONFIGURATION";

        /// <summary>
        /// Unlike the keys above, this value and the next use other prefixes (UPLOAD, TARGET),
        /// while still belonging to this same set.
        /// </summary>
        internal const string ConnectedMasterIsOnline = "CATEGORY_MESSAGE_UPLOAD_CHECK_CONNECTED_MASTER_IS_ONLINE";

        internal const string DriveInReservedState = "CATEGORY_TARGET_DESC_TEXT_DRIVE_IN_RESERVED_STATE";
    }
}
