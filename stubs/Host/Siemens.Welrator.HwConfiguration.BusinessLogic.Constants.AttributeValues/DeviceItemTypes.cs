// Stand-in for the host framework: the kinds of a device item, as flags of its DeviceItemType attribute.
using System;

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues
{
    [Flags]
    public enum DeviceItemTypes : long
    {
        None = 0,
        PN_IE_SUPPORTED = 1
    }
}
