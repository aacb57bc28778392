namespace Evvaza.BusinessLogic.PNDriver.HSP
{   
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
    using Siemens.Welrator.HwConfiguration.Basics.Meta;
    using Siemens.Welrator.HwConfiguration.Basics.SystemData;
    using Siemens.Welrator.HwConfiguration.Basics.SystemData.Upload;
    using Siemens.Welrator.HwConfiguration.Basics.Utilities;
    using Siemens.Welrator.HwConfiguration.Model;
    using Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq; 

    /// <summary>
    /// Helper methods
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// default man id if card does not specify any id
        /// </summary>
        public const int ManIdDefault = 42;

        /// <summary>
        /// Get the IO system number from the given parameters. 
        /// </summary>
        /// <param name="methodData"> Parameter of GetCurrentIoSystem-method</param>
        /// <returns> IO system number form given arguments </returns>
        internal static uint GetIoSystemForGeoAddress(IMethodData methodData)
        {
            // A missing method data object and a missing argument both give IO system 0, so
            // callers cannot tell that case apart from a real system 0.
            if (methodData == null || methodData.Arguments["IoSystemNumber"] == null)
            {
                // No default value available. Set IO system to 0 
                return 0;
            }

            // Only the low 16 bits of the argument are kept, so 0x00012345 gives 0x2345. The cast
            // assumes the argument is boxed as a uint; a boxed value of any other type makes the
            // unboxing throw.
            return (0xffff & (uint)methodData.Arguments["IoSystemNumber"]);
        }

        /// <summary>
        /// the vendor ID needed for the adapter
        /// </summary>
        /// <param name="module">The module to compute the vendor ID from.</param>
        /// <returns>Pn vendor id.</returns>
        public static int GetPnVendorId(IConfigObject module)
        {
            DeviceItemType deviceItemType = DeviceItemType.Get(module);
            IConfigObject module2 = module;
            // An interface submodule carries its own vendor ID and is read directly. Any other
            // item takes the ID from the first PN interface submodule of its head module.
            if (!deviceItemType.InterfaceSubmodule)
            {
                IConfigObject headModule = module;
                // A head module is its own starting point, so navigating up is skipped for it.
                if (!deviceItemType.Headmodule)
                {
                    headModule = NavigationUtilities.GetHeadmodule(module);
                }

                // When no head module is found, module2 is still the original module, so the
                // vendor ID is read from it.
                if (headModule != null)
                {
                    ICoreObjectCollection interfaceSubmodules =
                        NavigationUtilities.GetInterfaceSubmodulesByNodeType(headModule.ConfigObject.EvvazaBasicsFacade, headModule.ConfigObject.CoreObject, (int)NodeType.PN);
                    // Only the first PN interface submodule is used. With none, the ID comes from
                    // the head module itself, not from the original module.
                    if (interfaceSubmodules.Count > 0 && interfaceSubmodules[0] != null)
                    {
                        module2 = headModule.ConfigObject.EvvazaBasicsFacade.GetConfigObject(interfaceSubmodules[0]);
                    }
                }
            }

            // When the attribute is missing or cannot be read, ManIdDefault (42) is returned.
            return module2.AttributeAccess.GetAnyAttribute<int>("PnVendorId", new AttributeAccessCode(), ManIdDefault);
        }

        /// <summary>
        /// Overwrites the Laddr and RID and the device, so that we can upload any library module as preview module.
        /// </summary>
        /// <param name="ao">The ao</param>
        /// <param name="newLaddr">The new laddr value</param>
        /// <param name="offset">The offset value.</param>
        public static void OverwriteLaddrAndRid(IAdapterObject ao, long newLaddr, uint offset)
        {
            // The cast keeps only the low 32 bits of newLaddr, so values above uint.MaxValue wrap
            // around.
            OverwriteLaddrAndRid(ao, (uint)newLaddr, offset);
        }

        /// <summary>
        /// Overwrites the Laddr and RID and the device, so that we can upload any library module as preview module
        /// </summary>     
        /// <param name="ao">The ao</param>
        /// <param name="newLaddr">The new laddr value</param>
        /// <param name="offset">The offset value.</param>
        public static void OverwriteLaddrAndRid(IAdapterObject ao, uint newLaddr, uint offset)
        {
            if (ao == null)
            {
                throw new ArgumentNullException("ao");
            }

            // LADDR is written before the runtime ID, and both come from the same newLaddr, so the
            // pair always stays consistent.
            ao.SetAdapterAttributeUInt32("AS_LADDR", newLaddr);

            // The sum is unchecked uint arithmetic. For example, a newLaddr of 260 with an offset
            // of 10 gives 270, and a sum above uint.MaxValue wraps.
            ao.SetAdapterAttributeUInt32("AS_AsRuntimeId", newLaddr + offset);
        }

        /// <summary>
        /// Calls the method in the shell LAddressGetAddress
        /// </summary>
        /// <param name="configObject">using this ConfigObject</param>
        /// <returns>Laddr number, 0 in case of error</returns>
        internal static uint GetLAddress(IConfigObject configObject)
        {
            return GetLAddress(configObject, null);
        }

        /// <summary>
        /// Calls the method in the shell LAddressGetAddress
        /// </summary>
        /// <param name="configObject">using this ConfigObject</param>
        /// <param name="masterSystem">The master system.</param>
        /// <returns>Laddr number, 0 in case of error</returns>
        public static uint GetLAddress(this IConfigObject configObject, IConfigObject masterSystem)
        {
            // The shell method is called on the object's own facade. It is passed a master system
            // context only when one is given.
            IMethodData data = configObject.ConfigObject.EvvazaBasicsFacade.CreateMethodData();
            data.Name = "LAddressGetAddress";
            if (masterSystem != null)
            {
                data.Arguments["ContextItem"] = masterSystem;
            }

            // A failed call yields 0, and a success keeps only the low 16 bits. The ReturnValue
            // must be a boxed long, because unboxing any other type throws.
            return (uint)((configObject.BaseActions.CallMethod(data) ? (long)data.ReturnValue : 0) & 0xffff);
        }

        /// <summary>
        /// Determinates the rack ConfigObjectType and set it to the backpack of the AdapterObject
        /// </summary>
        /// <param name="aoDevice">The AdapterObject (DEVICE)</param>
        /// <param name="rack">The rack configObject</param>
        public static void StoreRackConfigObjectTypeInAdapter(IAdapterObject aoDevice, IConfigObject rack)
        {
            // A null rack leaves the backpack untouched rather than storing an empty type.
            if (rack != null)
            {
                aoDevice.SetBackpackAttribute((long)BackpackID.Rack_ConfigObjectType, rack.ConfigObject.ConfigObjectType.ToString());
            }
        }

        /// <summary>
        /// Returns the AsRuntimeId
        /// </summary>
        /// <param name="laddr">the laddr needed for computation of the return value.</param>
        /// <returns>The AsRuntimeId</returns>
        public static uint GetAsRuntimeId(this uint laddr)
        {
            // The result is unchecked, so the fixed offset makes large laddr values wrap. For
            // example, with laddr 1 the result is 2296446977.
            return laddr + 2296446976;
        }

        /// <summary>
        /// Determines the type name of a ConfigObject.
        /// </summary>
        /// <param name="configObject">The object needs to be driver owned by the PN driver.</param>
        /// <returns>Returns the type name of the given driver object.</returns>
        internal static string GetTypeName(this IConfigObject configObject)
        {
            if (configObject == null)
            {
                throw new ArgumentNullException("configObject");
            }

            // Missing or unreadable type names come back as an empty string, never null.
            return configObject.AttributeAccess.GetAnyAttribute<string>("TypeName", new AttributeAccessCode(), string.Empty);
        }

        /// <summary>
        /// Sets the PN-API nummer to the module proxy
        /// </summary>
        /// <param name="aoModuleProxy">The target</param>
        /// <param name="module">The source</param>
        internal static void SetModuleApi(IAdapterObject aoModuleProxy, IConfigObject module)
        {
            // A missing PnAPI attribute gives API 0.
            uint api = module.AttributeAccess.GetAnyAttribute<uint>("PnAPI", new AttributeAccessCode(), (uint)0);
            aoModuleProxy.SetAdapterAttribute("AS_API", api);
        }

        /// <summary>
        /// Determines the hw compat mode
        /// -1 if undefined
        /// </summary>
        /// <param name="configObject">The configObject.</param>
        /// <param name="hwCompatModeFromCpu">The hardware compat mode from CPU.</param>
        /// <returns>A int.</returns>
        internal static int GetHwCompatMode(this IConfigObject configObject, int hwCompatModeFromCpu)
        {
            // The -1 default marks a missing attribute. Because the check below also treats 0 as
            // undefined, both fall back to the CPU mode.
            int myHwCompatMode = configObject.AttributeAccess.GetAnyAttribute<int>("Compatibility", new AttributeAccessCode(), -1);
            if (myHwCompatMode <= 0)
            {
                return hwCompatModeFromCpu;
            }

            return myHwCompatMode;
        }

        /// <summary>
        /// Find the submodule with the lowest address
        /// </summary>
        /// <param name="adapterModuleLean">The module.</param>
        /// <returns>The submodule with the lowest address</returns>
        internal static IAdapterObject FindSubmoduleWithLowestSubSlotNumber(IAdapterObject adapterModuleLean)
        {
            // The starting value of uint.MaxValue means that a submodule whose subslot number is
            // exactly uint.MaxValue is never selected. When no submodules exist, the method
            // returns null.
            uint tmpLowAdd = uint.MaxValue;
            IAdapterObject tmpAOSel = null;

            foreach (IAdapterObject submodule in adapterModuleLean.Elements)
            {
                uint tmpAdd = submodule.GetAdapterAttributeUInt32("AS_SubSlotNumber");
                // The strict less-than keeps the first submodule when two share the lowest subslot
                // number.
                if (tmpAdd < tmpLowAdd)
                {
                    tmpLowAdd = tmpAdd;
                    tmpAOSel = submodule;
                }
            }

            return tmpAOSel;
        }

        /// <summary>
        /// Set the GeoAddress Parameters in the given Adapter Object
        /// </summary>
        /// <param name="moduleProxy">The Adpater Object where to add the GeoAddress</param>
        /// <param name="module">The Module</param>
        /// <param name="ioSystem">the IO sytem</param>
        /// <param name="ioDeviceNumber">IO device to set</param>
        internal static void SetGeoAddressModuleProxy(IAdapterObject moduleProxy, IConfigObject module, uint ioSystem, int ioDeviceNumber)
        {
            // With a null argument the method returns silently, leaving the proxy unchanged.
            if (moduleProxy == null || module == null)
            {
                return;
            }

            // Slot number of the module
            uint sn = (uint)AttributeUtilities.GetPositionNumber(module);

            // API number of the parent card
            uint apiNo = (uint)moduleProxy.GetAdapterAttributeInt32("AS_API");

            // Set GeoAddress IO System 
            moduleProxy.SetAdapterAttributeUInt32("AS_GeoAddress_IOsystem", ioSystem);
            // Set GeoAddress IO Device       
            moduleProxy.SetAdapterAttributeUInt32("AS_GeoAddress_IODevice", (uint)ioDeviceNumber);
            // Set GeoAddress Rack to 0
            moduleProxy.SetAdapterAttributeUInt32("AS_GeoAddress_Rack", 0);
            // Set GeoAddress API
            moduleProxy.SetAdapterAttributeUInt32(ASAttributes.AS_GeoAddress_API, apiNo);
            // Set GeoAddress Slot number (from prev. configObject)
            moduleProxy.SetAdapterAttributeUInt32("AS_GeoAddress_Slot", sn);
        }

        /// <summary>
        /// Gets the DLC name of the submodules manager that can handle this module.
        /// </summary>
        /// <param name="module">The module to work with.</param>
        /// <returns>The DLC name of the corresponding submodules manager or string.Empty.</returns>
        internal static string GetSubmodulesManagerDlcName(IConfigObject module)
        {
            if (module == null)
            {
                return string.Empty;
            }

            return module.AttributeAccess.GetAnyAttribute<string>("CorrespondingUploadSubmodulesManagerDlc", new AttributeAccessCode(), string.Empty);
        }

        /// <summary>
        /// Checks if the autocreated submodule needs to be replaced after the upload
        /// Example: we have a library module MDD_MV4xx_IO_Mod.
        /// This module is auto-created with all its submodules (these are the submodules with hyphen e.g. R-M4K-SCS)
        /// During an upload this module is replaced with the real one read from DRMICS file. However, the auto-created
        /// submodules remain. If we have two different submodules in the DRMICS file, we will end up with two submodules:
        /// one with hyphen and one without hyphen.
        /// For the view/diff we don't accept such a submodule and will remove it from the view.
        /// </summary>
        /// <param name="autoCreatedSubmodule">The submodule which was auto-created.</param>
        /// <param name="moduleToUpload">The module to upload, it has the physical config object type.</param>
        /// <returns>True if the autocreated submodule needs to be replaced.</returns>
        internal static bool MustReplaceAutoCreatedSubmodule(IConfigObject autoCreatedSubmodule, IAdapterObject moduleToUpload)
        {
            string conventionalPhysicalCotName =
                autoCreatedSubmodule.AttributeAccess.GetAnyAttribute<string>("ConfigObjectTypeName", new AttributeAccessCode(), string.Empty);
            string myPhysicalCot = moduleToUpload.GetBackpackAttribute((long)BackpackID.CTe_ConfigObjectType);

            // Without a stored physical type there is nothing to compare against, so the
            // auto-created submodule is kept.
            if (string.IsNullOrEmpty(myPhysicalCot))
            {
                return false;
            }

            // Only the type name is compared, and versions are ignored. The comparison is exact
            // and case-sensitive.
            return !(NameVersion.CreateFromNameVersionString(myPhysicalCot).Name.Equals(conventionalPhysicalCotName, StringComparison.InvariantCulture));
        }

        /// <summary>
        /// This method Init_ConfigObjectType determines the config object type and sets it to the backpack of the AO
        /// </summary>
        /// <param name="adapter">is the AdapterObject of the Device</param>
        /// <param name="configObject">is the ConfigObject (Module) of the current Device</param>
        internal static void Init_ConfigObjectType(IAdapterObject adapter, IConfigObject configObject)
        {
            adapter.SetBackpackAttribute((long)BackpackID.CTe_ConfigObjectType, configObject.ConfigObject.ConfigObjectType.ToString());
        }

        /// <summary>
        /// Set ES_ObjectId by using CoreObjects's Id
        /// </summary>
        /// <param name="adapterObject">The Adapter Object</param>
        /// <param name="configObject">The Module</param>
        internal static void SetEsObjectId(IAdapterObject adapterObject, IConfigObject configObject)
        {
            // The core object's Id is stored in the form of its raw byte array.
            adapterObject.SetAdapterAttribute("ES_ObjectId", configObject.ConfigObject.CoreObject.Id.ToByteArray());
        }

        /// <summary>
        /// The method checks whether the type name of the given ConfigObject contains MDD_MV4xx_IO_Mod
        /// </summary>
        /// <param name="cfgObject">the config object</param>
        /// <returns>true if it is not default IO_Mod</returns>
        internal static bool IsCameraObjectNotDefault(IConfigObject cfgObject)
        {
            return cfgObject.ConfigObject.ConfigObjectType.Name.Contains("MDD_MV4xx_IO_Mod");
        }

        /// <summary>
        /// Gets the container for a given adapter element
        /// </summary>
        /// <param name="element">Element to get container for</param>
        /// <returns>Returns either the container or null if it does not exist</returns>
        internal static IConfigObject GetContainer(IConfigObject element)
        {
            const int LINKINSTANCE = (int)DeviceItemData.Container;

            return element.LinkAccess.GetLinkedObject(LINKINSTANCE);
        }

        /// <summary>
        /// Helper method to get display values from PackBinary of submoudle
        /// </summary>
        /// <param name="submodule">The submodule.</param>
        /// <returns>TextList for submodule</returns>
        internal static byte[] GetDisplayValuesDescription(this IConfigObject submodule)
        {
            // An empty array, never null, is returned for a null submodule or an absent or empty
            // blob.
            byte[] displayValuesDescription = new byte[0];
            if (submodule == null)
            {
                return displayValuesDescription;
            }

            CoreBlob packBinary = submodule.AttributeAccess.GetAnyAttribute<CoreBlob>("DisplayValuesDescription", new AttributeAccessCode(), (CoreBlob)null);
            if (packBinary == null || packBinary.Length == 0)
            {
                return displayValuesDescription;
            }

            return packBinary.ReadToArray();
        }

        /// <summary>
        /// Set the geoAddress Arguments according to the AdapterObject object
        /// </summary>
        /// <param name="adapterObject">the how the geoAddress should be set</param>
        /// <param name="ioSystem">the Ios system.</param>
        /// <param name="ioDeviceNumber">the Ios device number.</param>
        internal static void SetGeoAddress(IAdapterObject adapterObject, uint ioSystem, int ioDeviceNumber)
        {
            if (adapterObject == null)
            {
                return;
            }

            // Only the listed device and submodule model names get geo addresses, and every other
            // name is left unchanged. Devices get only system and device values. Submodules also
            // get rack, slot, API and subslot.
            switch (adapterObject.AdapterModelObjectName)
            {
                case "IODevice":
                case "iDPSlave":
                case "DPSlave":
                case "iIODevice":
                case "mIODevice":
                case "IODeviceAgent":
                    // Set GeoAddress IO system
                    adapterObject.SetAdapterAttributeUInt32("AS_GeoAddress_IOsystem", ioSystem);
                    // Set GeoAddress IO Device
                    adapterObject.SetAdapterAttributeUInt32("AS_GeoAddress_IODevice", (uint)ioDeviceNumber);
                    break;
                case "Submodule":
                case "IOSubmodule":
                    // Set GeoAddress IO system 
                    adapterObject.SetAdapterAttributeUInt32("AS_GeoAddress_IOsystem", ioSystem);
                    // Set GeoAddress IO Device 
                    adapterObject.SetAdapterAttributeUInt32("AS_GeoAddress_IODevice", (uint)ioDeviceNumber);
                    // Set GeoAddress Rack 0
                    adapterObject.SetAdapterAttributeUInt32("AS_GeoAddress_Rack", 0);

                    // Set GeoAddress Slot
                    if (adapterObject.Parent != null)
                    {
                        // SlotNumber from module 
                        uint sn = adapterObject.Parent.GetAdapterAttributeUInt32("AS_SlotNumber");
                        // The slot comes from the parent module's AS_SlotNumber. With no parent,
                        // any earlier slot value on the submodule stays as it was.
                        adapterObject.SetAdapterAttributeUInt32("AS_GeoAddress_Slot", sn);
                    }

                    // Set GeoAddress API number
                    uint apins = adapterObject.GetAdapterAttributeUInt32("AS_API");
                    // The API must already be set on the submodule, for example by SetModuleApi,
                    // before it is copied here. Otherwise the copy holds whatever AS_API currently
                    // contains.
                    adapterObject.SetAdapterAttributeUInt32(ASAttributes.AS_GeoAddress_API, apins);

                    // Set GeoAddress Subslot number 
                    uint subslot = adapterObject.GetAdapterAttributeUInt32("AS_SubSlotNumber");
                    adapterObject.SetAdapterAttributeUInt32("AS_GeoAddress_Subslot", subslot);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Initialize BackPack Attribute PositionNumber
        /// </summary>
        /// <param name="adapter">Adapter to initialize PositionNumber for</param>
        /// <param name="configObject">ConfigObject which contains PositionNumber</param>
        internal static void Init_PositionNumber(IAdapterObject adapter, IConfigObject configObject)
        {
            AttributeAccessCode code = new AttributeAccessCode();
            // A missing attribute stores "0". Invariant culture keeps the backpack text
            // independent of the user's locale.
            int positionNumber = configObject.AttributeAccess.GetAnyAttribute<int>("PositionNumber", code, 0);
            adapter.SetBackpackAttribute((long)BackpackID.Module_PositionNumber, positionNumber.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the numerical content
        /// </summary>
        /// <param name="range">The range</param>
        /// <param name="unit">The unit</param>
        /// <returns>The content</returns>
        internal static int GetContent(int range, int unit)
        {
            // Range 7 always gives 1. Range 2 maps unit 0 to 2 and any other unit to 3. Other
            // ranges map unit 0 to 2, unit 1 to 3, and anything else to 1.
            switch (range)
            {
                case 2:
                    if (unit == 0)
                    {
                        return 2;
                    }
                    else
                    {
                        return 3;
                    }

                case 7:
                    return 1;

                default:
                    switch (unit)
                    {
                        case 0:
                            return 2;
                        case 1:
                            return 3;
                        default:
                            return 1;
                    }
            }
        }

        /// <summary>
        /// Get the ConfigObjectType from the backpack AS_CoT (for adapters)
        /// </summary>
        /// <param name="adapter">The adapter</param>
        /// <param name="facade">The basics facade</param>
        /// <returns>The ConfigObjectType, null if backpack AS_CoT is null </returns>
        internal static IConfigObjectTypeInfo GetConfigObjectTypeInfoFromAdapter(IAdapterObject adapter, IEvvazaBasicsFacade facade)
        {
            return GetConfigObjectTypeInfoFromAdapterString(adapter.GetBackpackAttribute((long)BackpackID.CTe_ConfigObjectType), adapter.GetAdapterAttributeString("ES_Name"), facade);
        }

        /// <summary>
        /// Get the ConfigObjectType from the backpack AS_CoT (for adapters)
        /// </summary>
        /// <param name="cotString">the string conatining the cot</param>
        /// <param name="moduleNameForErrorMessage">for error message, will be user in case of error.</param>
        /// <param name="facade">The basics facade</param>
        /// <returns>The ConfigObjectType, null if backpack AS_CoT is null </returns>
        internal static IConfigObjectTypeInfo GetConfigObjectTypeInfoFromAdapterString(string cotString, string moduleNameForErrorMessage, IEvvazaBasicsFacade facade)
        {
            // A null result is returned as null instead of throwing, so a missing backpack type
            // yields no type info.
            NameVersion nameVersion = NameVersion.CreateFromNameVersionString(cotString);
 
            if (nameVersion == null)
            {
                return null;
            }

            // Only major, minor and build are taken from the stored version. The fourth component
            // is passed as -1.
            var dlcVersion = new DlcVersion(nameVersion.Version.Major, nameVersion.Version.Minor, nameVersion.Version.Build, -1);
            var cotInfo = facade.EvvazaMetaService.GetConfigObjectTypeInfo(nameVersion.Name, dlcVersion);

            // A type that cannot be resolved throws an upload error that names the module, or
            // "unknown" when no name is known.
            return cotInfo == null ? throw new UploadException("CC_UPLOAD_MISSING_CONFIG", new object[] { moduleNameForErrorMessage ?? "unknown" }) : cotInfo;
        }

        /// <summary>
        /// Reads the backpack from module/rack/station.
        /// </summary>
        /// <param name="module">The module. It will be filled with the backpack values.</param>
        /// <param name="ao">The associated adapter object. The backpack is stored in the AO. The AO is the source of possible changes.</param>
        /// <param name="forceBackpack">If true, this module gets a backpack.</param>
        /// <param name="masterSystem">The master system if any.</param>
        internal static void ReadBackpackFromModule(IConfigObject module, IAdapterObject ao, bool forceBackpack = false, IConfigObject masterSystem = null)
        {
            // The master system is passed on as its core object, and null passes null.
            foreach (KeyValuePair<long, string> id in BackpackUtilities.GetBackpackAttributes(module, forceBackpack, masterSystem != null ? masterSystem.ConfigObject.CoreObject : null))
            {
                ao.SetBackpackAttribute(id.Key, id.Value);
            }
        }

        /// <summary>
        /// Method to get the object comment
        /// </summary>    
        /// <param name="ao">The Adapter Object</param>
        /// <param name="module">The Module</param>
        internal static void GetComment(IAdapterObject ao, IConfigObject module)
        {
            // Mod Comment
            ICoreAttributes coreAttr = module.ConfigObject.CoreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
            if (coreAttr == null)
            {
                return;
            }

            CoreTextAttribute commentAttr = coreAttr.Comment;
            if (commentAttr == null)
            {
                return;
            }

            var context = module.ConfigObject.CoreObject.Context;
            var culture = context.DefaultLanguage;
            // Only the comment in the context's default language is copied, keyed by that
            // culture's LCID. Comments in other languages are not transferred.
            var value = commentAttr[culture];
            if (value != null)
            {
                ao.SetIndexedString("AsComment", (uint)culture.LCID, commentAttr[culture]);
            }
        }

        /// <summary>
        /// Set the geoAddress Arguments according to the AdapterObject object
        /// </summary>
        /// <param name="adapterObject">the how the geoAddress should be set</param>
        /// <param name="ioSystem">the Ios system.</param>
        internal static void SetGeoAddress(IAdapterObject adapterObject, uint ioSystem)
        {
            // Model names not listed below keep device number 0, which the overload then ignores
            // for unrecognized names.
            int ioDeviceNumber = 0;
            switch (adapterObject.AdapterModelObjectName)
            {
                case "IODevice":
                case "iDPSlave":
                case "DPSlave":
                case "iIODevice":
                case "mIODevice":
                    ioDeviceNumber = adapterObject.GetAdapterAttributeInt32("AS_StationNumber");
                    break;
                case "Submodule":
                case "IOSubmodule":
                    // A submodule takes its station number from its grandparent device. When the
                    // chain is incomplete, the device number stays 0.
                    if (adapterObject.Parent == null || adapterObject.Parent.Parent == null)
                    {
                        break;
                    }

                    ioDeviceNumber = adapterObject.Parent.Parent.GetAdapterAttributeInt32("AS_StationNumber");
                    break;
                case "IODeviceAgent":
                    // Station Number of IOSystem Agent
                    ioDeviceNumber = adapterObject.GetAdapterAttributeInt32("AS_StationNrAgent");
                    break;
            }

            SetGeoAddress(adapterObject, ioSystem, ioDeviceNumber);
        }

        /// <summary>
        ///  Gets the Virtual I/O controller. 
        /// </summary>
        /// <param name="interfaceSubmodule">The interface submodule to take as basis.</param>
        /// <returns>Returns the virtual I/O controller or null.</returns>
        internal static IConfigObject GetVirtualIoSystem(IConfigObject interfaceSubmodule)
        {
            var controlObject = GetVirtualIoSystem(interfaceSubmodule.ConfigObject.CoreObject);

            // A null core object result passes through as null, so the method does not dereference
            // it.
            return controlObject == null ? null : controlObject.GetConfigObject();
        }

        /// <summary>
        ///  Gets the Virtual I/O controller.
        /// </summary>
        /// <param name="interfaceSubmodule">The interface submodule to take as basis.</param>
        /// <returns>Returns the virtual I/O controller or null.</returns>
        internal static ICoreObject GetVirtualIoSystem(ICoreObject interfaceSubmodule)
        {
            ICoreObject controller = NavigationUtilities.GetIOController(interfaceSubmodule);
            if (controller == null)
            {
                AttributeAccessCode code = new AttributeAccessCode();
                // Only the read status is used here, not the boolean value. If the attribute can
                // be read, the IO device is used as the controller.
                interfaceSubmodule.GetConfigObject().AttributeAccess.GetAnyAttribute<bool>("PnIoCreateVirtualIoSystemAtIoDevice", code, false);
                if (code.IsOkay)
                {
                    controller = NavigationUtilities.GetIODevice(interfaceSubmodule, null);
                }

                if (controller == null)
                {
                    return null;
                }
            }

            // Exactly one linked device item is required, and it must be virtual. Zero, several,
            // or a non-virtual item all give null.
            using (ICoreObjectCollection deviceItems = controller.GetLinkedObjects(ConfigDeviceItemData.DeviceItems, GetLinkedObjectsFlags.IgnoreSubsystemBoundaries))
            {
                if (deviceItems == null || deviceItems.Count != 1)
                {
                    return null;
                }

                return DeviceItemType.IsVirtual(deviceItems[0]) ? deviceItems[0] : null;
            }
        }
    }
}
