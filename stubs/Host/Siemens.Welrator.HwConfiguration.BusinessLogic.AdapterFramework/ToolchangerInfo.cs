// Stand-in for the host framework: the tool-changer settings of an IO device: deactivated, docking port and unit.
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework
{
    public class ToolchangerInfo
    {
        public uint Deactivated { get; private set; }
        public uint DockingPort { get; private set; }
        public uint DockingUnit { get; private set; }

        /// <summary>Reads the settings from the IO device; a device without them is active and no docking unit.</summary>
        public static ToolchangerInfo CreateToolchangerInfo(IConfigObject ioDevice)
        {
            var info = new ToolchangerInfo();
            if (ioDevice == null)
                return info;
            info.Deactivated = ioDevice.AttributeAccess.GetAnyAttribute<bool>("PnIoDeactivated", new AttributeAccessCode(), false) ? 1u : 0u;
            info.DockingPort = ioDevice.AttributeAccess.GetAnyAttribute<uint>("PnIoDockingPort", new AttributeAccessCode(), 0u);
            info.DockingUnit = ioDevice.AttributeAccess.GetAnyAttribute<uint>("PnIoDockingUnit", new AttributeAccessCode(), 0u);
            return info;
        }
    }
}
