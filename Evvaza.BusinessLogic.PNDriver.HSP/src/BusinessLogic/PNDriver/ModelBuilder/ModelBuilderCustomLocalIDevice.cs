/*
 * Builds an adapter model for a local I-device from a virtual device and reads such a model back.
 * CreateAdapterModel finds the I/O device, CPU, rack and head module of the virtual device and
 * fills a ModelBuilderCustomContext. It then creates an "iIODevice" object whose "ModuleLean"
 * child holds an optional "ModuleProxy" and one "IOSubmodule" per child of the head module.
 * InitIDevice and BuildBlock_Tinfo_PN read the Toolchanger and ControllerInterfaceSubmodule
 * properties, so CreateAdapterModel must set both before calling InitIDevice.
 * InterpretAdapterModel sets the I-device activation bit and passes the first root object to
 * CreateUploadProxy. GetCpu and GetRack are virtual, so derived builders can change how those
 * objects are found.
 */
using System;
using Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Utilities;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.Common;
using Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.ModelBuilder;
using DeviceItemData = Siemens.Welrator.HwConfiguration.Model.DeviceItemData;

namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.ModelBuilder
{
    public class ModelBuilderCustomLocalIDevice : ModelBuilderPN
    {
        /// <summary>
        /// Throws ArgumentNullException for a null argument and returns an array holding only the
        /// I-device adapter object, which InterpretAdapterModel later reads as rootObjects[0].
        /// </summary>
        public override IAdapterObject[] CreateAdapterModel(
           IConfigObject virtualDevice,
           IMethodData methodData)
        {
            if (virtualDevice == null)
                throw new ArgumentNullException("virtualDevice");
            if (methodData == null)
                throw new ArgumentNullException("methodData");
            IConfigObject ioDevice = virtualDevice.LinkAccess.ParentObject;
            IConfigObject interfaceSubmodule = ioDevice.GetIODevice();
            // Takes the first entry of the virtual modules, with the head module excluded by the
            // argument, as the head; an empty array makes the indexing at the next line throw.
            ICoreObject[] virtModuleCos = virtualDevice.ConfigObject.CoreObject.GetVirtualModules(includeHeadModule: false);
            IConfigObject head = virtualDevice.ConfigObject.EvvazaBasicsFacade.GetConfigObject(virtModuleCos[0]);

            // The head's children become the submodules; their count decides below whether a
            // module proxy is created.
            IConfigObjectCollection virtualDeviceSubmodules = head.LinkAccess.GetObjectCollection((int)DeviceItemData.Children);

            ioDevice.GetDevice();

            // CPU
            IConfigObject cpu = GetCpu(ioDevice);
            // When no CPU is found, the parent of the I/O device's parent object stands in for it.
            if (cpu == null)
            {
                cpu = ioDevice.LinkAccess.ParentObject;
            }

            // The rack's object type is later stored on the I-device adapter object.
            IConfigObject rack = GetRack(virtualDevice);

            // Must run before InitIDevice, which copies Deactivated, DockingPort and DockingUnit
            // from this object.
            this.Toolchanger = ToolchangerInfo.CreateToolchangerInfo(ioDevice);

            IConfigObject headLinkedMasterSysOrHostIf
            = interfaceSubmodule.LinkAccess.GetLinkedObject((int)DeviceItemBaseData.HeadModuleToMastersystem);
        
            // Walks two parent levels up from the object linked as the head's master system; if
            // there is no link, the null-conditional chain yields null and so leaves
            // ControllerInterfaceSubmodule null.
            IConfigObject iDeviceIfSubmodule = (IConfigObject)(headLinkedMasterSysOrHostIf?.LinkAccess.ParentObject)?.LinkAccess.ParentObject;

            // Set interface submodule to the the adapter which represents 
            // the IO device.

            this.ControllerInterfaceSubmodule = iDeviceIfSubmodule;
            // A new context per call, so values changed for one device don't leak into the next
            // build.
            ModelBuilderCustomContext context = new ModelBuilderCustomContext();
            context.IOSystemNumber = Helper.GetIoSystemForGeoAddress(methodData);
            // 1500 matches the AS_StationNumber that InitIDevice writes and becomes the station
            // number in the T-info block.
            context.IODeviceNumber = 1500;
            context.hwCompatModeFromCPU = 2;
            context.processImagesDefault = false;
            context.vendorId = Helper.GetPnVendorId(ioDevice);

            // (1) creation of iDevice branch
            IAdapterObject aoIDevice = AdapterObject.AdapterObjectS7Plus.CreateAdapterObject("iIODevice");
            // The locals are named the other way round: ioDevice holds the virtual device's parent,
            // the interface submodule, and interfaceSubmodule its IO device, so this order matches
            // InitIDevice's (interfaceSubmodule, ioDevice).
            InitIDevice(aoIDevice, virtualDevice, ioDevice, interfaceSubmodule, context);
            // Stores the type of the rack found by GetRack on the I-device adapter object.
            Helper.StoreRackConfigObjectTypeInAdapter(aoIDevice, rack);

            // (2) creation of iDevice ModuleLean and corresponding submodules
            // - head module
            IAdapterObject aoModuleLean = AdapterObject.AdapterObjectS7Plus.CreateAdapterObject("ModuleLean");
            // Attached before initialization, so the head module already sits under the I-device
            // while its attributes are set.
            aoIDevice.AddChild(aoModuleLean);
            // The head supplies name and object type, while the CPU supplies the slot number.
            InitHeadModule(head, cpu, aoModuleLean);

            // Empirically the LADDR of the headmodule is equal to the LADDR of the device (and not of its paren, the interface submodule!!!!) | JIRA HSP-2212 VSTool
            Helper.OverwriteLaddrAndRid(aoModuleLean, Helper.GetLAddress(head), 0x89410000);

            // - device level submodules if virtual device has submodules (device has interface module inserted)

            if (virtualDeviceSubmodules.Count > 1)
            {
                // Example: a head with one child gets only one IOSubmodule under ModuleLean; with
                // three children a ModuleProxy is added first, followed by three IOSubmodules.
                IAdapterObject aoModuleProxy = AdapterObject.AdapterObjectS7Plus.CreateAdapterObject("ModuleProxy");
                context.processImagesDefault = false;
                SubmoduleCustomHelper.Init_ModuleProxy(aoModuleProxy, head, context);
                // Set GeoAddress after creation of aoIDevice, since it is
                // not sure that aoIDevice is attached to the adapter model
                // at the time of creation of module proxy.
                Helper.SetGeoAddressModuleProxy(aoModuleProxy, cpu, context.IOSystemNumber, context.IODeviceNumber);
                // Added before the loop, so the proxy precedes all IOSubmodules among ModuleLean's
                // children.
                aoModuleLean.AddChild(aoModuleProxy);
            }

            foreach (IConfigObject vdSubmodule in virtualDeviceSubmodules)
            {
                IAdapterObject aoSubmodule = AdapterObject.AdapterObjectS7Plus.CreateAdapterObject("IOSubmodule");
                aoModuleLean.AddChild(aoSubmodule);
                // Reset for each submodule, because the context was set to false earlier for the
                // device and the proxy.
                context.processImagesDefault = true;
                // Passes no master system.
                SubmoduleCustomHelper.Init_Submodule(aoSubmodule, vdSubmodule, head, context, masterSystem: null);
                SubmoduleCustomHelper.ProcessIOData(aoSubmodule, vdSubmodule);
                Helper.ReadBackpackFromModule(vdSubmodule, aoSubmodule);
                // Yields null when the argument is missing or not a bool; then the comparison with
                // true fails and no comment is read.
                bool? downloadModuleComment = methodData.Arguments["DownloadModuleComment"] as bool?;
                if (downloadModuleComment == true)
                {
                    Helper.GetComment(aoSubmodule, vdSubmodule);
                }
            }

            // Find IuMProxy and set RID to appropriate submodule
            IuMCustom.SetIuMProxyRidToAppropriateSubmodule(aoModuleLean, aoIDevice);

            return new IAdapterObject[] { aoIDevice };
        }

        /// <summary>
        /// Overridable lookup; at the call site it receives the I/O device found from the virtual
        /// device.
        /// </summary>
        protected virtual IConfigObject GetCpu(IConfigObject interfaceSubmodule)
        {
            return interfaceSubmodule.GetCpu();
        }

        /// <summary>
        /// Overridable lookup of the container that acts as the rack.
        /// </summary>
        protected virtual IConfigObject GetRack(IConfigObject virtualDevice)
        {
            return Helper.GetContainer(virtualDevice);
        }

        /// <summary>
        /// Validates all arguments, then writes the device attributes; Toolchanger and
        /// ControllerInterfaceSubmodule must already be set by the caller.
        /// </summary>
        protected virtual void InitIDevice(IAdapterObject aoIDevice,
                                           IConfigObject device,
                                           IConfigObject interfaceSubmodule,
                                           IConfigObject ioDevice,
                                           ModelBuilderCustomContext context)
        {
            if (aoIDevice == null)
                throw new ArgumentNullException("aoIDevice");
            if (device == null)
                throw new ArgumentNullException("device");
            if (interfaceSubmodule == null)
                throw new ArgumentNullException("interfaceSubmodule");
            if (ioDevice == null)
                throw new ArgumentNullException("ioDevice");
            if (context == null)
                throw new ArgumentNullException("context");

            // The runtime id is derived from the device's LADDR; GetLaddrForVirtualDevice later
            // reads its low 16 bits back.
            uint deviceLaddr = Helper.GetLAddress(device);
            uint asRuntimeIdValue = Helper.GetAsRuntimeId(deviceLaddr);
            IConfigObject ioSystem = GetIoSystem(ioDevice, interfaceSubmodule);

            // An empty T-info is written when neither a linked master system nor a virtual I/O
            // system is found.
            aoIDevice.SetAdapterAttribute("AS_Tinfo",
              ioSystem != null ? this.BuildBlock_Tinfo_PN(interfaceSubmodule, context) : new byte[] { });

            aoIDevice.SetAdapterAttribute("ES_Name", device.GetName());
            aoIDevice.SetAdapterAttribute("AS_AsRuntimeId", asRuntimeIdValue);
            aoIDevice.SetAdapterAttribute("AS_LADDR", deviceLaddr);
            // Fixed value that matches context.IODeviceNumber as set by CreateAdapterModel.
            aoIDevice.SetAdapterAttribute("AS_StationNumber", 1500u);
            aoIDevice.SetAdapterAttribute("AS_Deactivated", this.Toolchanger.Deactivated);
            aoIDevice.SetAdapterAttribute("AS_DockingPort", this.Toolchanger.DockingPort);
            aoIDevice.SetAdapterAttribute("AS_DockingUnit", this.Toolchanger.DockingUnit);
            Helper.Init_ConfigObjectType(aoIDevice, device);
            Helper.ReadBackpackFromModule(device, aoIDevice);
            // Uses the context's I/O system number, so the context must be filled before this
            // call.
            Helper.SetGeoAddress(aoIDevice, context.IOSystemNumber);
            InitIoDevParamConfigDataRecords(aoIDevice, interfaceSubmodule, isEt200al: true);
        }

        private IConfigObject GetIoSystem(IConfigObject ioDevice, IConfigObject interfaceSubmodule)
        {
            // Prefers the master system linked to the head module and falls back to the interface
            // submodule's virtual I/O system.
            IConfigObject ioSystem = ioDevice.LinkAccess.GetLinkedObject((int)DeviceItemBaseData.HeadModuleToMastersystem);
            return ioSystem ?? Helper.GetVirtualIoSystem(interfaceSubmodule);
        }

        /// <summary>
        /// The first object supplies name and object type; the second is read only for its slot
        /// number.
        /// </summary>
        private static void InitHeadModule(IConfigObject virtualDevice, IConfigObject headModule, IAdapterObject aoHeadModule)
        {
            aoHeadModule.SetAdapterAttribute("ES_Name", virtualDevice.GetName());
            Helper.Init_ConfigObjectType(aoHeadModule, virtualDevice);

            // when trying to retrieve the CpuRtSlotNumber attribute from the CPU it may happen that the attribute is missing
            // no exception will be thrown then, instead of that the PositionNumber attribute will be retrieved from the CPU
            var ac = new AttributeAccessCode();
            var slotNumber = headModule.AttributeAccess.GetAnyAttribute<int>("CpuRtSlotNumber", ac);
            if (!ac.IsOkay)
            {
                slotNumber = headModule.AttributeAccess.GetAnyAttribute<int>("PositionNumber");
            }
            // The slot number, read either as CpuRtSlotNumber or as PositionNumber, is stored as
            // an unsigned value.
            aoHeadModule.SetAdapterAttribute("AS_SlotNumber", (uint)slotNumber);
        }

        /// <summary>
        /// Throws for null arguments and uses only the first root object; an empty array throws
        /// when it is indexed.
        /// </summary>
        public override IConfigObject InterpretAdapterModel(IAdapterObject[] rootObjects,
                                                            IConfigObject interfaceSubmodule,
                                                            IMethodData methodData)
        {
            if (rootObjects == null)
                throw new ArgumentNullException("rootObjects");
            if (interfaceSubmodule == null)
                throw new ArgumentNullException("interfaceSubmodule");
            if (methodData == null)
                throw new ArgumentNullException("methodData");

            // Must run before the upload proxy is created, so the interface submodule is already
            // marked as an activated I-device.
            ActivateIoDevice(interfaceSubmodule);
            return this.CreateUploadProxy(rootObjects[0], interfaceSubmodule, methodData);
        }

        protected override long GetLaddrForVirtualDevice(IAdapterObject ioDevice)
        {
            // Keeps the low 16 bits of the runtime id; for example, 0x00120042 yields 0x42, which
            // is 66.
            return ioDevice.GetAdapterAttributeUInt32("AS_AsRuntimeId") & 0xFFFF;
        }

        protected byte[] BuildBlock_Tinfo_PN(IConfigObject interfaceSubmodule, ModelBuilderCustomContext context)
        {
            if (interfaceSubmodule == null)
                throw new ArgumentNullException("interfaceSubmodule");
            if (context == null)
                throw new ArgumentNullException("context");

            // Numbers below 100 yield an empty block; otherwise 100 is subtracted, so system 105
            // is encoded as 5.
            if (context.IOSystemNumber < 100)
            {
                // invalid LAsSystem for Protonet IoSystem
                return new byte[] { };
            }
            CustomTInfoStructPN tInfo = new CustomTInfoStructPN
            {
                stationnumber = context.IODeviceNumber,
                iosystemnr = (int)context.IOSystemNumber - 100,
                Bit15 = 1,
                slavetype = 8,              // Protonet
                profiltype = 0,
                alarminfotype = 0,
                structureversion = 0,
                et_cr_flags = ControllerInterfaceSubmodule != null
                    && DeviceItemType.IsCp(ControllerInterfaceSubmodule.LinkAccess.ParentObject ?? null) ? 1 : 0
            };

            // PnDeviceId and PnVendorId are retrieved from the interface submodule
            var ac = new AttributeAccessCode();
            tInfo.device_id = interfaceSubmodule.AttributeAccess.GetAnyAttribute<int>("PnDeviceId", ac);
            // Reset so the vendor id read gets its own status instead of one left from the device
            // id read; neither status is checked.
            ac.Reset();
            tInfo.vendor_id = interfaceSubmodule.AttributeAccess.GetAnyAttribute<int>("PnVendorId", ac);
            return tInfo.Data;
        }

        /// <summary>
        /// Sets the required bits into PNIO OperatingMode attribute of the given attribute holder
        /// </summary>
        /// <param name="interfaceSubmodule">the attribute holder that stores the attribute "PnIoOperatingMode" to set the newly caluclated value for operating mode </param>
        private static void ActivateIoDevice(IConfigObject interfaceSubmodule)
        {
            // Example: a stored mode of 0x5 becomes 0x7; if bit 0x2 is already set, the value
            // stays unchanged.
            uint operatingMode = interfaceSubmodule.AttributeAccess.GetAnyAttribute<uint>("PnIoOperatingMode", new AttributeAccessCode());
            // set bits: 0x2 - iODevice operationMode = Activated
            operatingMode |= 0x2;

            // save the attribute back to HW-CC
            interfaceSubmodule.AttributeAccess.SetAnyAttribute<uint>("PnIoOperatingMode", operatingMode);
        }


    }
}
