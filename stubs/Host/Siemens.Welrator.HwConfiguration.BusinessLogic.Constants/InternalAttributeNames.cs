// Stand-in for the host framework: the names of attributes the user does not see.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants
{
    public static class InternalAttributeNames
    {
        public const string PnCustomizationEnabled = "PnCustomizationEnabled";
        public const string PnVendorIdCustomized = "PnVendorIdCustomized";
        public const string OrderNumberCustomized = "OrderNumberCustomized";
        public const string IdentificationAkz = "IdentificationAkz";
        public const string IdentificationOkz = "IdentificationOkz";
        public const string IdentificationDescription = "IdentificationDescription";
        public const string IdentificationInstallationDate = "IdentificationInstallationDate";
        public const string IuMxDataSourceStrategy = "IuMxDataSourceStrategy";
    }
}
