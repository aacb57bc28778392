// Stand-in for the host framework: reads of an address object's data: type, start, length in bits, bit offset, tag, process image.
using HostStandIn;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities.Addresses
{
    public static class AddressDataExtension
    {
        private static T Get<T>(IPropertyContainer address, string name, T defaultValue) =>
            address is StandInConfigObject a && a.Core.Attributes.TryGetValue(name, out object value) ? AttributeAccess.Convert<T>(value) : defaultValue;

        public static IoType GetIoType(this IPropertyContainer address, IoType? defaultValue) => (IoType)Get(address, "IoType", (int)(defaultValue ?? IoType.None));
        public static int GetStartAddress(this IPropertyContainer address) => Get(address, "StartAddress", 0);
        /// <summary>The length in bits.</summary>
        public static int GetLength(this IPropertyContainer address, int defaultValue = 0) => Get(address, "Length", defaultValue);
        public static int GetBitOffset(this IPropertyContainer address, int defaultValue) => Get(address, "BitOffset", defaultValue);
        public static int GetTag(this IPropertyContainer address, int defaultValue) => Get(address, "Tag", defaultValue);
        /// <summary>Whether the address's process image is registered; addresses are registered unless they say otherwise.</summary>
        public static bool GetIsRegistered(this IPropertyContainer address) => Get(address, "IsRegistered", true);
        public static int GetProcessImagePartNumber(this IPropertyContainer address) => Get(address, "ProcessImagePartNumber", (int)ProcessImagePartCode.ProcessImagePartNone);
        /// <summary>The partition number the controller uses: 0 is the cyclic process image, 0xFFFF none.</summary>
        public static int GetProcessImagePartNumberS7Plus(this IPropertyContainer address) => Get(address, "ProcessImagePartNumber", (int)ProcessImagePartCode.ProcessImagePartNone);
    }
}
