/*
 * Wraps an IDeviceItemData object and forwards every property read and write to it, so no value is
 * cached here and changes land directly on the underlying device item data. Instances come from
 * AttributeSetServiceFactory when CoreObjectService.GetAttributeSet is asked for
 * IDeviceItemDataService.
 */
using System;
using Siemens.Welrator.HwConfiguration.Model;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet
{
    internal class DeviceItemDataService : TiaServiceBase, IDeviceItemDataService
    {
        #region Member Variable

        private IDeviceItemData m_DeviceDataItem;

        #endregion

        #region C'tor

        /// <summary>
        /// A null argument is rejected here, so until disposal the forwarding properties always
        /// have an object to call.
        /// </summary>
        internal DeviceItemDataService(IDeviceItemData deviceDataItemData)
        {
            if (deviceDataItemData == null)
                throw new ArgumentNullException(nameof(deviceDataItemData));
            m_DeviceDataItem = deviceDataItemData;
        }

        #endregion

        #region TIA_Element_Properties
        /// <summary>
        /// The feature and type values are passed through as long without interpretation.
        /// </summary>
        long IDeviceItemDataService.DeviceItemFeatures
        {
            get => m_DeviceDataItem.DeviceItemFeatures;
            set => m_DeviceDataItem.DeviceItemFeatures = value;
        }

        long IDeviceItemDataService.DeviceItemType
        {
            get => m_DeviceDataItem.DeviceItemType;
            set => m_DeviceDataItem.DeviceItemType = value;
        }

        int IDeviceItemDataService.PositionNumber
        {
            get => m_DeviceDataItem.PositionNumber;
            set => m_DeviceDataItem.PositionNumber = value;
        }
        string IDeviceItemDataService.FwVersion 
        { 
            get => m_DeviceDataItem.FwVersion;
            set => m_DeviceDataItem.FwVersion = value;
        }
        string IDeviceItemDataService.InvariantTypeName
        {
            get => m_DeviceDataItem.InvariantTypeName;
            set => m_DeviceDataItem.InvariantTypeName = value;
        }
        string IDeviceItemDataService.OrderNumber
        {
            get => m_DeviceDataItem.OrderNumber;
            set => m_DeviceDataItem.OrderNumber = value;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Drops the reference to the device item data, so the properties must not be used after
        /// disposal.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                m_DeviceDataItem = null;
            }
            base.Dispose(isDisposing);
        }

        #endregion
    }
}
