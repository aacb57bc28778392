// Stand-in for the host framework: the names of adapter-model attributes.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework
{
    public static class AdapterAttributes
    {
        public const string EsName = "ES_Name";
        public const string AsAsRuntimeId = "AS_AsRuntimeId";
        public const string AsLAddr = "AS_LADDR";
        public const string AsSlotNumber = "AS_SlotNumber";
        public const string AsSubSlotNumber = "AS_SubSlotNumber";
        public const string AsApi = "AS_API";
        public const string AsDeactivated = "AS_Deactivated";
        public const string AsIuMProxy = "AS_IuMProxy";
        public const string AsIuM0Supported = "AS_IuM0Supported";
        public const string AsTypeName = "AS_TypeName";
        public const string AsHwCompatMode = "AS_HwCompatMode";
        public const string AsDataRecordsTransferSequence = "AS_DataRecordsTransferSequence";
        public const string AsDisplayValuesDescription = "AS_DisplayValuesDescription";
        public const string AsSubmoduleUsage = "AS_SubmoduleUsage";
        public const string AsObFilter = "AS_OBFilter";
        public const string AsCCNumber = "AS_CCNumber";
        public const string AsMaxEventCount = "AS_MaxEventCount";
        public const string AsAddressesIbase = "AS_Addresses_Ibase";
        public const string AsAddressesIlength = "AS_Addresses_Ilength";
        public const string AsAddressesQbase = "AS_Addresses_Qbase";
        public const string AsAddressesQlength = "AS_Addresses_Qlength";
        public const string AsAddressesIconsistency = "AS_Addresses_Iconsistency";
        public const string AsAddressesQconsistency = "AS_Addresses_Qconsistency";
        public const string AsPInumberInputs = "AS_PInumberInputs";
        public const string AsPInumberOutputs = "AS_PInumberOutputs";
    }
}
