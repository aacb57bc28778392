// Stand-in for the host framework: the names of device-item attributes.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants
{
    public static class AttributeNames
    {
        public const string PositionNumber = "PositionNumber";
        public const string FwVersion = "FwVersion";
        public const string OrderNumber = "OrderNumber";
        public const string IoType = "IoType";
        public const string PnSubslotNumber = "PnSubslotNumber";
        public const string PnAPI = "PnAPI";
        public const string IsUndeletable = "IsUndeletable";
        public const string IsAutocreated = "IsAutocreated";
        public const string ClockSyncMode = "ClockSyncMode";
        public const string AsCCNumber = "AsCCNumber";
        public const string AsMaxEventCount = "AsMaxEventCount";
        public const string GsdNameForAsom = "GsdNameForAsom";
        public const string AddressRangeCodeInput = "AddressRangeCodeInput";
        public const string AddressRangeCodeOutput = "AddressRangeCodeOutput";
        public const string AddressUnitInput = "AddressUnitInput";
        public const string AddressUnitOutput = "AddressUnitOutput";
    }
}
