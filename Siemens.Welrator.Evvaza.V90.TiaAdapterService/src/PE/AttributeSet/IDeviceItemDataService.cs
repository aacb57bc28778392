/*
 * Public contract exposing a device item data attribute set as settable properties, obtained
 * through ICoreObjectService.GetAttributeSet with IDeviceItemDataService as the type.
 */
namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet
{
    public interface IDeviceItemDataService : IAttributeSetService
    {
        #region TIA_Element_Properties

        long DeviceItemFeatures { get; set; }

        long DeviceItemType { get; set; }

        int PositionNumber { get; set; }

        string FwVersion { get; set; }

        string InvariantTypeName { get; set; }

        string OrderNumber { get; set; }
        #endregion
    }
}
