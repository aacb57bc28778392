// Stand-in for the host framework: the features of a device item, read from its DeviceItemFeatures bits.
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Model;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public class DeviceItemFeature
    {
        /// <summary>The bit of an item that exists in the engineering only, with no object in the controller.</summary>
        public const long EsObjectOnlyFeature = 0x10000L;

        private readonly long m_Features;

        private DeviceItemFeature(long features) { m_Features = features; }

        public static DeviceItemFeature Get(IConfigObject deviceItem) =>
            new DeviceItemFeature((deviceItem?.CoreObject?.GetAttributeSet(typeof(IDeviceItemData), false) as IDeviceItemData)?.DeviceItemFeatures ?? 0);

        public bool EsObjectOnly => (m_Features & EsObjectOnlyFeature) != 0;
    }
}
