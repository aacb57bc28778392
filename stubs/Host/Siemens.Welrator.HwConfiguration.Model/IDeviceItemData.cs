// Stand-in for the host framework: the device-item attribute set of a core object.
namespace Siemens.Welrator.HwConfiguration.Model
{
    public interface IDeviceItemData
    {
        long DeviceItemFeatures { get; set; }
        long DeviceItemType { get; set; }
        int PositionNumber { get; set; }
        string FwVersion { get; set; }
        string InvariantTypeName { get; set; }
        string OrderNumber { get; set; }
    }
}
