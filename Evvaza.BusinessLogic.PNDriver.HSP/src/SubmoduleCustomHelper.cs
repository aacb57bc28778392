/*
 * Converts between hardware-configuration objects and adapter objects for PROFINET modules and
 * submodules, in both directions. For model building, Init_ModuleLean, Init_Submodule,
 * Init_ModuleProxy and ProcessIOData copy names, logical addresses, runtime IDs, subslot numbers,
 * usage bits and address or process-image data from a config object onto its adapter object. For
 * upload, CreateModule, CreateSubmodule and AdjustModuleConfiguration create config objects from
 * uploaded adapter data, and InitAddressesFromAdapter turns adapter address attributes into
 * address descriptors. The upload dataset-name backpack spot connects AdjustModuleConfiguration to
 * the elements it handles. Every member is static and keeps no state between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Basics.Utilities;
using Siemens.Welrator.HwConfiguration.Basics.Utilities.Addresses;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues;
using Siemens.Welrator.HwConfiguration.Basics.SystemData.Upload;
using Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver;
using Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.ModelBuilder;

namespace Evvaza.BusinessLogic.PNDriver.HSP
{
    #region Class SubmoduleCustomHelper
    /// <summary>
    /// This helper class is only used in this or any derived class and it is not intended to be used in a
    /// MarshallByRef way.
    /// </summary>
    internal class SubmoduleCustomHelper
    {
        /// <summary>
        /// Writes very first, after model was created from AO, written runtimeIDs data to the cache, so it could be used for later reads of the
        /// cache value; e. g. in the PN interactive proposal routine; the model object is used as cache holder while it is still alive; otherwise
        /// there will no cache entry accessable for the PN interactive proposal routine
        /// </summary>
        /// <param name="configObject"></param>
        /// <param name="newRuntimeIds"></param>
        internal static void WriteRidsToCache(IConfigObject configObject, uint[] newRuntimeIds)
        {
            // Does nothing for a null object or a null or empty ID array, so an existing cache
            // entry is kept in those cases.
            if (newRuntimeIds == null || newRuntimeIds.Length == 0 || configObject == null)
            {
                return;
            }

            // The cache entry belongs to the core object's Id under the fixed key "AsOnlyObjects".
            // Each call replaces the whole stored array instead of merging into it.
            var cacheService = configObject.ConfigObject.EvvazaBasicsFacade.CacheService;

            uint[] oldRuntimeIds;
            var objectId = configObject.ConfigObject.CoreObject.Id;
            cacheService.LoadData(objectId, "AsOnlyObjects", out oldRuntimeIds);

            oldRuntimeIds = newRuntimeIds;
            cacheService.SaveData(objectId, "AsOnlyObjects", oldRuntimeIds);
        }

        /// <summary>
        /// Returns the module's linked Elements objects, leaving out any whose EsObjectOnly flag is
        /// true. A null module yields an empty list, never null.
        /// </summary>
        internal static IList<IConfigObject> GetSubmodulesFiltered(IConfigObject module)
        {
            IList<IConfigObject> submodules = new List<IConfigObject>();
            if (module == null)
            {
                return submodules;
            }

            // linked objects are typically controlled by submodules!
            IList<IConfigObject> linkedObjectsBySubmodule = module.LinkAccess.GetLinkedObjects(
                (int)DeviceItemData.Elements, (IConfigObjectTypeInfo)null);

            foreach (IConfigObject io in linkedObjectsBySubmodule)
            {
                // Objects flagged EsObjectOnly are left out of the result; all others are kept in
                // link order.
                if (DeviceItemFeature.Get(io).EsObjectOnly == false)
                {
                    submodules.Add(io);
                }
            }

            return submodules;
        }

        /// <summary>
        /// Aligns a newly created module's submodules with uploaded module data. It returns false
        /// only when the module has no submodules or no submodule-manager name; otherwise it
        /// returns true, even when the manager cannot be loaded. Replacement submodules are created
        /// only when at least one existing submodule needs replacing.
        /// </summary>
        internal static bool AdjustModuleConfiguration(
            IConfigObject newModule,
            IAdapterObject uploadModuleDataAo)
        {
            {
                // The using block disposes the submodule collection on every exit path, including
                // the early returns.
                using (ICoreObjectCollection coSubmodules = NavigationUtilities.GetSubModules(newModule.ConfigObject.CoreObject))
                {
                    if (coSubmodules.Count == 0)
                    {
                        return false;
                    }
                    
                    // Start with submodule upload if necessary
                    string nameDLCSubmodManager = Helper.GetSubmodulesManagerDlcName(newModule);
                    if (string.IsNullOrEmpty(nameDLCSubmodManager))
                    {
                        return false;
                    }

                    // A single existing submodule that needs replacing is enough to switch on
                    // creation for the whole module.
                    bool bReplaceSubModules = false;

                    // Maps a subslot number to the type to create there. The manager receives it
                    // as the layout of the new submodules.
                    Dictionary<int, IConfigObjectTypeInfo> positionNumber2Submodule = new Dictionary<int, IConfigObjectTypeInfo>();
                    // Collects every uploaded element that was matched or used for creation, so
                    // its dataset name can be cleared at the end. As a set, it keeps an element
                    // only once even when it is added twice.
                    HashSet<IAdapterObject> preparedSubmodAos = new HashSet<IAdapterObject>();

                    IEvvazaBasicsFacade facade = newModule.ConfigObject.EvvazaBasicsFacade;
                    foreach (ICoreObject coSubmodule in coSubmodules)
                    {
                        IConfigObject submodule = facade.GetConfigObject(coSubmodule);
                        int positionNumber = submodule.GetPositionNumber();
                        // Matches each existing submodule to the uploaded element with the same
                        // subslot number; when there is none, submodAo is null, is still passed to
                        // the replacement check and is not added to the set.
                        var submodAo = uploadModuleDataAo.Elements.
                            FirstOrDefault(ao => ao.GetAdapterAttributeInt32(AdapterAttributes.AsSubSlotNumber) == positionNumber);

                        if (Helper.MustReplaceAutoCreatedSubmodule(submodule, submodAo))
                        {
                            bReplaceSubModules = true;
                        }

                        if (submodAo != null)
                        {
                            preparedSubmodAos.Add(submodAo);
                        }
                    }

                    if (bReplaceSubModules)
                    {
                        // If the loaded DLC is not an IUploadSubmoduleManager, nothing is created
                        // and the method still returns true.
                        IUploadSubmoduleManager manager = facade.WorkingContext.DlcManager.Load(nameDLCSubmodManager)
                            as IUploadSubmoduleManager;
                        if (manager != null)
                        {
                            // Derived from the element count, ModuleProxy included. For example,
                            // four uploaded elements give a maximum subslot number of 3.
                            int maxSubslotnumber = uploadModuleDataAo.Elements.Count() - 1;

                            // Falls back to 99 when the module has no SubmoduleConfig attribute.
                            uint subModConfig = newModule.AttributeAccess.GetAnyAttribute<uint>("SubmoduleConfig", new AttributeAccessCode(), 99);

                            // create part modules on backplane
                            foreach (IAdapterObject subModAo in uploadModuleDataAo.Elements)
                            {
                                // The module proxy element stands for the module itself, so it
                                // never becomes a submodule.
                                if (!subModAo.AdapterModelObjectName.Equals("ModuleProxy"))
                                {
                                    var subSlotNumber = subModAo.GetAdapterAttributeInt32(AdapterAttributes.AsSubSlotNumber);
                                    // When two uploaded elements share a subslot number, the first
                                    // one decides the type and later ones are skipped.
                                    if (!positionNumber2Submodule.ContainsKey(subSlotNumber))
                                    {
                                        // The type is resolved from the name/version string in the
                                        // upload dataset-name spot, using a compatible version
                                        // from the meta service.
                                        var submodNv = NameVersion.CreateFromNameVersionString(subModAo.GetBackpackAttribute(UploadAoBackpackSpots.UploadDatasetNameSpot));

                                        var submoduleTypeInfo = facade
                                                                    .EvvazaMetaService.GetConfigObjectTypeWithCompatibleVersion(submodNv.Name, submodNv.Version);

                                        positionNumber2Submodule.Add(subSlotNumber, submoduleTypeInfo);

                                        preparedSubmodAos.Add(subModAo);
                                    }
                                }
                            }

                            manager.CreateSubmodules(newModule, maxSubslotnumber, positionNumber2Submodule, null, subModConfig);
                        }
                    }

                    // Clears the dataset name on each collected element. This runs whether or not
                    // replacement happened.
                    foreach (IAdapterObject subModAo in preparedSubmodAos)
                    {
                        subModAo.SetBackpackAttribute(UploadAoBackpackSpots.UploadDatasetNameSpot, string.Empty);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Links the head module to the master system unless it already has that link. The
        /// ConnectToMastersystem action runs twice on the same method data: first with Check set to
        /// true, then, only if that call returns true, with Check set to false.
        /// </summary>
        internal static void ConnectHeadmoduleToMastersystem(IConfigBase master, IConfigBase headmodule)
        {
            if (((IConfigObject)headmodule).LinkAccess.GetLinkedObject((int)DeviceItemBaseData.HeadModuleToMastersystem) == null)
            {
                IMethodData methodData = master.EvvazaBasicsFacade.CreateMethodData();
                methodData.Name = ActionNames.ConnectToMastersystem;
                methodData.Arguments[Constants.Check] = true;
                methodData.Arguments[Constants.Source] = master;
                ((IConfigObject)headmodule).BaseActions.CallMethod(methodData);
                if ((bool)methodData.ReturnValue)
                {
                    methodData.Arguments[Constants.Check] = false;
                    ((IConfigObject)headmodule).BaseActions.CallMethod(methodData);
                }
            }
        }

        /// <summary>
        /// Returns the element with the smallest AsSubSlotNumber, or null when there are no
        /// elements. On a tie, the earlier element wins. An element whose subslot number is
        /// uint.MaxValue can never be picked, because the comparison is strict.
        /// </summary>
        internal static IAdapterObject FindSubmoduleWithLowestSubSlotNumber(IAdapterObject adapterModuleLean)
        {
            uint slt = uint.MaxValue;
            IAdapterObject aoSub = null;

            foreach (IAdapterObject aoOneSub in adapterModuleLean.Elements)
            {
                uint sl = aoOneSub.GetAdapterAttributeUInt32(AdapterAttributes.AsSubSlotNumber);
                if (sl < slt)
                {
                    slt = sl;
                    aoSub = aoOneSub;
                }
            }

            return aoSub;
        }

        /// <summary>
        /// Takes the config object type from the lowest-subslot element first, then derives the
        /// runtime ID from that element. With no elements, the three-argument runtime-ID call
        /// throws a ConfigException.
        /// </summary>
        internal static void Init_ModuleLeanRuntimeIdAndConfigObjectType(IAdapterObject adapterModuleLean,
            IConfigObject moduleLean)
        {
            IAdapterObject aoSub = FindSubmoduleWithLowestSubSlotNumber(adapterModuleLean);
            Helper.Init_ConfigObjectType(aoSub, moduleLean);
            Init_ModuleLeanRuntimeId(adapterModuleLean, aoSub);
        }

        /// <summary>
        /// Unlike the three-argument overload, this one does nothing when the module has no
        /// elements.
        /// </summary>
        internal static void Init_ModuleLeanRuntimeId(IAdapterObject adapterModuleLean)
        {
            IAdapterObject aoSub = FindSubmoduleWithLowestSubSlotNumber(adapterModuleLean);
            if (aoSub != null)
            {
                Init_ModuleLeanRuntimeId(adapterModuleLean, aoSub);
            }
        }

        /// <summary>
        /// Derives the module's runtime ID from the submodule's logical address and copies the
        /// I&amp;M proxy from the submodule. A null submodule raises ConfigException.
        /// </summary>
        internal static void Init_ModuleLeanRuntimeId(IAdapterObject moduleLean, IAdapterObject submodule)
        {
            if (submodule == null)
            {
                throw new ConfigException("Utility.Init_ModuleLeanRuntimeId");
            }

            uint laddress = submodule.GetAdapterAttributeUInt32(AdapterAttributes.AsLAddr);
            // The constant is added to the address in unchecked uint arithmetic. For example,
            // laddress 0x10 gives 0x89410010.
            uint asRid = 0x89410000 + laddress;
            moduleLean.SetAdapterAttribute(AdapterAttributes.AsAsRuntimeId, asRid);

            // When the submodule reports I&M0 support (value 1), the module points its I&M proxy
            // at the submodule's runtime ID. Any other value writes 0.
            if ((uint)submodule.GetAdapterAttribute(AdapterAttributes.AsIuM0Supported) == 1)
            {
                uint iumProxyAdd = submodule.GetAdapterAttributeUInt32(AdapterAttributes.AsAsRuntimeId);
                moduleLean.SetAdapterAttribute(AdapterAttributes.AsIuMProxy, iumProxyAdd);
            }
            else
            {
                moduleLean.SetAdapterAttribute(AdapterAttributes.AsIuMProxy, (uint)0);
            }
        }

        /// <summary>
        /// Fills the basic attributes of a lean module adapter: name, deactivated 0, slot from the
        /// config object's position number, and the ES object id. The config object type is set
        /// only under the conditions below.
        /// </summary>
        internal static void Init_ModuleLean(IAdapterObject adapterModuleLean, IConfigObject cfgObj)
        {
            string name = cfgObj.GetName();
            int positionNumber = cfgObj.AttributeAccess.GetAnyAttribute<int>(
                AttributeNames.PositionNumber);

            adapterModuleLean.SetAdapterAttribute(AdapterAttributes.EsName, name);
            adapterModuleLean.SetAdapterAttribute(AdapterAttributes.AsDeactivated, 0);
            adapterModuleLean.SetAdapterAttribute(AdapterAttributes.AsSlotNumber, (uint)positionNumber);
            Helper.SetEsObjectId(adapterModuleLean, cfgObj);

            bool isUndeletable = cfgObj.AttributeAccess.GetAnyAttribute<bool>(AttributeNames.IsUndeletable, new AttributeAccessCode(), false);
            bool isAutocreated = cfgObj.AttributeAccess.GetAnyAttribute<bool>(AttributeNames.IsAutocreated, new AttributeAccessCode(), false);

            // Skips the type only when the object is both undeletable and autocreated; either flag
            // alone still sets it. Both flags default to false when absent.
            if (!isUndeletable || !isAutocreated)
            {
                if (!Helper.IsCameraObjectNotDefault(cfgObj))
                {
                    // A submodule takes its type from its container, so the lean module reports
                    // the containing module's type. Any other object reports its own type.
                    if (IsOfTypeSubmodule(cfgObj.ConfigObject.CoreObject))
                    {
                        Helper.Init_ConfigObjectType(adapterModuleLean, Helper.GetContainer(cfgObj));
                    }
                    else
                    {
                        Helper.Init_ConfigObjectType(adapterModuleLean, cfgObj);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the config object as its own address carrier, so the address comes from the same
        /// object as the name.
        /// </summary>
        internal static void Init_Submodule(IAdapterObject adapterObject,
                                            IConfigObject configObject,
                                            IConfigObject module,
                                            ModelBuilderCustomContext context,
                                            IConfigObject masterSystem = null)
        {
            Init_Submodule(adapterObject, configObject, configObject, module, context, masterSystem);
        }

        /// <summary>
        /// Fills a submodule adapter object. Logical address, runtime ID and ES object id come from
        /// addressCarrier; name, subslot, API, usage, I&amp;M data and other attributes come from
        /// configObject. All five required arguments throw ArgumentNullException when null;
        /// masterSystem may be null.
        /// </summary>
        internal static void Init_Submodule(IAdapterObject adapterObject, 
                                            IConfigObject configObject, 
                                            IConfigObject addressCarrier, 
                                            IConfigObject module, 
                                            ModelBuilderCustomContext context,
                                            IConfigObject masterSystem = null)
        {
            if (adapterObject == null)
            {
                throw new ArgumentNullException("adapterObject");
            }
            if (configObject == null)
            {
                throw new ArgumentNullException("configObject");
            }
            if (addressCarrier == null)
            {
                throw new ArgumentNullException("addressCarrier");
            }
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            var name = configObject.GetName();
            // The master system is passed through to the address lookup, and the runtime ID is
            // derived from the resulting address.
            uint laddress = addressCarrier.GetLAddress(masterSystem);
            uint asRid = laddress.GetAsRuntimeId();
            // Defaults to subslot 1 when the PN subslot number attribute is missing.
            var positionNumber = configObject.AttributeAccess.GetAnyAttribute<int>(
                        AttributeNames.PnSubslotNumber, new AttributeAccessCode(), 1);

            adapterObject.SetAdapterAttribute(AdapterAttributes.EsName, name);
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsAsRuntimeId, asRid);
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsLAddr, laddress);
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsDeactivated, 0);
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsHwCompatMode, configObject.GetHwCompatMode(context.hwCompatModeFromCPU));
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsSubSlotNumber, (uint)positionNumber);
            // Always starts with an empty record sequence.
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsDataRecordsTransferSequence, new byte[0]);
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsDisplayValuesDescription, configObject.GetDisplayValuesDescription());
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsTypeName, configObject.GetTypeName());
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsSubmoduleUsage, SubmoduleCustomHelper.GetSubmoduleUsage(configObject, module, context));
            uint api = configObject.AttributeAccess.GetAnyAttribute<uint>(AttributeNames.PnAPI, new AttributeAccessCode(), 0u);
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsApi, api);
            IuMCustom.Init_IuMData(adapterObject, configObject, context);
            // Passing null address objects writes ProcessImagePartNone for both inputs and
            // outputs. ProcessIOData can overwrite these values later with real partition numbers.
            if (context.processImagesDefault)
            {
                SetProcessImageInputsOutputs(configObject, null, null, adapterObject);
            }
            
            // hint: this additional initialization is only needed/used by second CPU, which knows a
            // IOObject from type subslot
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsObFilter, context.pnAlarmFilter);
            // The geo address uses the IO system and IO device numbers stored in the context.
            Helper.SetGeoAddress(adapterObject, context.IOSystemNumber, context.IODeviceNumber);
            Helper.SetEsObjectId(adapterObject, addressCarrier);

            uint asCcn = configObject.AttributeAccess.GetAnyAttribute<uint>(AttributeNames.AsCCNumber, new AttributeAccessCode(), 0u);
            adapterObject.SetAdapterAttributeUInt32(AdapterAttributes.AsCCNumber, asCcn);

            // The IO info for the CPU is only attempted when the context has that mapping area.
            if (context.HasMappingObject(MappingAreaNames.IOInfoForCPU))
            {
                CustomIoInfoForCpu.CreateObjectIfSupported(adapterObject, configObject);
            }

            if (!DeviceItemType.IsModule(configObject)) //For Other PN-slave (Not induced by Module.BPnII should not have a sub module) 
            {
                AttributeAccessCode attrAcc = new AttributeAccessCode();
                bool isUndeletable = configObject.AttributeAccess.GetAnyAttribute<bool>(
                    AttributeNames.IsUndeletable, attrAcc, false);

                // Ordinary submodules get type and position number here. Undeletable ones keep the
                // type already set, and only GSD objects among them may get a different name.
                if (!isUndeletable)
                {
                    // PN-modul/submodule, the configObject is module so don't need to set again
                    Helper.Init_ConfigObjectType(adapterObject, configObject);
                    Helper.Init_PositionNumber(adapterObject, configObject);
                }
                else
                {
                    if (Subtype.IsGSD(configObject))
                    {
                        string name4AsOm =
                            configObject.AttributeAccess.GetAnyAttribute<string>(
                                AttributeNames.GsdNameForAsom, attrAcc.GetNew(), string.Empty);

                        // The name is replaced only when the GsdNameForAsom read reports success.
                        // Otherwise the plain object name set earlier stays.
                        if (attrAcc.IsOkay)
                        {
                            adapterObject.SetAdapterAttribute(AdapterAttributes.EsName, name4AsOm);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Packs three flags into one word: clock sync in bit 0, the substitute-value setting
        /// shifted left by 2, and the no-FW-update flag in bit 3. For example, clock sync on, a
        /// substitute value of 1 and FwUpdateCapable 0 give 1 | 4 | 8 = 13.
        /// </summary>
        private static uint GetSubmoduleUsage(IConfigObject submodule, IConfigObject module, ModelBuilderCustomContext context)
        {
            return    GetClocksyncForSubmoduleUsage(submodule, context)
                   | GetSubstituteInputValueForSubmoduleUsage(submodule) <<  2
                   | GetNoFwUpdateViaRecordsForSubmoduleUsage(module) <<  3
                   ;
        }

        private static uint GetClocksyncForSubmoduleUsage(IConfigObject submodule, ModelBuilderCustomContext context)
        {
            // A non-null context value applies to all modules and overrides the submodule's own
            // ClockSyncMode attribute, which otherwise defaults to false.
            var isClockSyncModeActivated =
                context.IsClockSyncModeActivatedForAllModules
                ?? submodule.AttributeAccess.GetAnyAttribute<bool>(AttributeNames.ClockSyncMode, new AttributeAccessCode(), false);

            // Converts true to 1 and false to 0.
            return Convert.ToUInt32(isClockSyncModeActivated);
        }

        private static uint GetSubstituteInputValueForSubmoduleUsage(IConfigObject submodule)
        {
            // Returned unmasked and shifted by the caller. The default is 0 when the attribute is
            // missing.
            return submodule.AttributeAccess.GetAnyAttribute<uint>("Id_Reaction_to_Module_FAILURE", new AttributeAccessCode(), 0);
        }

        private static uint GetNoFwUpdateViaRecordsForSubmoduleUsage(IConfigObject module)
        {
            // The attribute is read from the module, not from the submodule, so every submodule of
            // a module gets the same bit.
            var fwUpdateCapable = module.AttributeAccess.GetAnyAttribute<uint>("FwUpdateCapable", new AttributeAccessCode(), 0);
            // 0 --> unknown; statement: "FW_Updatable = False" , old sim-plc or AS without fw upload function
            // 1 --> not capable; statement: "FW_Updatable = False"; no fw upload possible
            // 2 --> capable; statement: "FW_Updatable = True"; fw upload possible
            return fwUpdateCapable == 0 ? 1u : 0u;
        }


        /// <summary>
        /// Runs the full overload with no master system.
        /// </summary>
        internal static void Init_ModuleProxy(IAdapterObject aoModuleProxy,
                                              IConfigObject module,
                                              ModelBuilderCustomContext context)
        {
            Init_ModuleProxy(aoModuleProxy, module, context, null);
        }

        /// <summary>
        /// Fills the adapter object that stands for the module itself. It uses the special
        /// MPI/module-proxy subslot number, an OB filter of 0, and the module's own address,
        /// runtime ID, API, HW compat mode, I&amp;M data and geo address.
        /// </summary>
        internal static void Init_ModuleProxy(IAdapterObject aoModuleProxy,
                                              IConfigObject module,
                                              ModelBuilderCustomContext context,
                                              IConfigObject masterSystem)
        {
            if (aoModuleProxy == null)
            {
                throw new ArgumentNullException("aoModuleProxy");
            }
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            var name = module.GetName();
            uint laddress = module.GetLAddress(masterSystem);

            aoModuleProxy.SetAdapterAttribute(AdapterAttributes.EsName, name);
            aoModuleProxy.SetAdapterAttribute(AdapterAttributes.AsLAddr, laddress);
            aoModuleProxy.SetAdapterAttribute(AdapterAttributes.AsAsRuntimeId, laddress.GetAsRuntimeId());
            aoModuleProxy.SetAdapterAttribute(AdapterAttributes.AsSubSlotNumber, (uint)SpecialSlotNumber.MPIAndModuleProxy);
            aoModuleProxy.SetAdapterAttribute(AdapterAttributes.AsTypeName, module.GetTypeName());
            aoModuleProxy.SetAdapterAttribute(AdapterAttributes.AsObFilter, 0);
            SetModuleApi(aoModuleProxy, module);
            aoModuleProxy.SetAdapterAttribute(AdapterAttributes.AsHwCompatMode, module.GetHwCompatMode(context.hwCompatModeFromCPU));
            IuMCustom.Init_IuMData(aoModuleProxy, module, context); 
            
            Helper.SetGeoAddressModuleProxy(aoModuleProxy, module, context.IOSystemNumber, context.IODeviceNumber);
        }

        /// <summary>
        /// Copies the module's PN API onto the adapter object, or 0 when the attribute is missing.
        /// </summary>
        internal static void SetModuleApi(IAdapterObject aoModuleProxy, IConfigObject module)
        {
            var api = module.AttributeAccess.GetAnyAttribute<uint>(AttributeNames.PnAPI, new AttributeAccessCode(), 0u);
            aoModuleProxy.SetAdapterAttribute(AdapterAttributes.AsApi, api);
        }

        /// <summary>
        /// Writes input and output base addresses, lengths, process-image partitions, consistency
        /// and max event count onto the adapter object. Address objects are read from the module
        /// only when neither is passed in. If just one is passed in, the other direction stays null
        /// and is written as zeros.
        /// </summary>
        internal static void ProcessIOData(IAdapterObject adapterObject, IConfigObject configObject,
                                           IPropertyContainer paramInAddr = null,
                                           IPropertyContainer paramOutAddr = null)
        {
            if (adapterObject == null)
            {
                throw new ArgumentNullException("adapterObject");
            }
            if (configObject == null)
            {
                throw new ArgumentNullException("configObject");
            }
            bool isVirtual = DeviceItemType.IsVirtual(configObject);

            IPropertyContainer inAdr = null;
            IPropertyContainer outAdr = null;

            bool hasIoConsistency;

            if ((paramInAddr == null) && (paramOutAddr == null))
            {
                AddressUtility.GetAddressObjectsOfModule(
                configObject.ConfigObject.CoreObject,
                    out inAdr,
                    out outAdr,
                out hasIoConsistency);
            }
            else
            {
                if (paramInAddr != null)
                {
                    inAdr = paramInAddr;
                }
                if (paramOutAddr != null)
                {
                    outAdr = paramOutAddr;
                }
            }


            // For virtual device items, an address object that is not registered counts as absent,
            // so its address, length and partition are written as zeros or ProcessImagePartNone.
            if (isVirtual && inAdr != null)
            {
                if (!inAdr.GetIsRegistered())
                {
                    inAdr = null; // do not report non registered process image
                }
            }
            if (isVirtual && outAdr != null)
            {
                if (!outAdr.GetIsRegistered())
                {
                    outAdr = null; // do not report non registered process image
                }
            }

            InitAddressAttributes(inAdr, adapterObject, AdapterAttributes.AsAddressesIbase, AdapterAttributes.AsAddressesIlength);
            InitAddressAttributes(outAdr, adapterObject, AdapterAttributes.AsAddressesQbase, AdapterAttributes.AsAddressesQlength);
            SetProcessImageInputsOutputs(configObject, inAdr, outAdr, adapterObject);

            int addressRangeCode, addressUnit;
            AttributeAccessCode attrAcc = new AttributeAccessCode();
            // The access code is reset after each read, so a failed read does not carry over into
            // the next one.
            IoType ioType = (IoType)configObject.AttributeAccess.GetAnyAttribute<int>(
                AttributeNames.IoType, attrAcc, 0);
            attrAcc.Reset();
            // Without the Input flag, consistency falls back to range code 2 and unit 0, whatever
            // the attributes hold.
            if (ioType.HasFlag(IoType.Input))
            {
                addressRangeCode = configObject.AttributeAccess.GetAnyAttribute<int>(
                            AttributeNames.AddressRangeCodeInput, attrAcc, 0);
                attrAcc.Reset();
                addressUnit = configObject.AttributeAccess.GetAnyAttribute<int>(
                    AttributeNames.AddressUnitInput, attrAcc, 0);
                attrAcc.Reset();
            }
            else
            {
                addressRangeCode = 2; // standard value
                addressUnit = 0;
            }

            adapterObject.SetAdapterAttribute(
                AdapterAttributes.AsAddressesIconsistency,
                Helper.GetContent(addressRangeCode, addressUnit));

            // The output consistency follows the same rule, using the Output flag and the output
            // attributes.
            if (ioType.HasFlag(IoType.Output))
            {
                addressRangeCode = configObject.AttributeAccess.GetAnyAttribute<int>(
                    AttributeNames.AddressRangeCodeOutput, attrAcc, 0);
                attrAcc.Reset();
                addressUnit = configObject.AttributeAccess.GetAnyAttribute<int>(
                    AttributeNames.AddressUnitOutput, attrAcc, 0);
                attrAcc.Reset();
            }
            else
            {
                addressRangeCode = 2; // standard value
                addressUnit = 0;
            }

            adapterObject.SetAdapterAttribute(
                AdapterAttributes.AsAddressesQconsistency,
                Helper.GetContent(addressRangeCode, addressUnit));

            uint asMaxEventCount =
                configObject.AttributeAccess.GetAnyAttribute<uint>(AttributeNames.AsMaxEventCount, new AttributeAccessCode(), 0u);
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsMaxEventCount, asMaxEventCount);
        }

        /// <summary>
        /// Creates an AddressObject under the module with a default DLC version, in upload mode,
        /// with no creation parameters. The result is returned unchecked, so it may be null.
        /// </summary>
        internal static IConfigObject CreateAddress(IConfigObject module)
        {
            IEvvazaBasicsFacade facade = module.ConfigObject.EvvazaBasicsFacade;
            DlcVersion iv = new DlcVersion();
            IConfigObjectTypeInfo ctiConfigObject = facade.EvvazaMetaService.GetConfigObjectTypeInfo("AddressObject", iv);
            IConfigObject configObject = facade.CreateObject(ctiConfigObject, module, Constants.Upload, new NameObjectCollection(), facade.FeedbackService.DefaultContext);

            return configObject;
        }

        /// <summary>
        /// Reads the slot number from the adapter's AsSlotNumber attribute.
        /// </summary>
        internal static IConfigObject CreateModule(IAdapterObject adapter, IConfigObject container, IConfigObject device,
            IEvvazaBasicsFacade facade)
        {
            int positionNumber = adapter.GetAdapterAttributeInt32(AdapterAttributes.AsSlotNumber);

            return CreateModuleOnSpecificSlot(adapter, container, device, facade, positionNumber);
        }

        /// <summary>
        /// Reads the position from the position-number backpack spot as a 16-bit integer. A
        /// non-numeric value or one outside the Int16 range throws.
        /// </summary>
        internal static IConfigObject CreateSubmodule(IAdapterObject adapter, IConfigObject container, IConfigObject device,
            IEvvazaBasicsFacade facade)
        {
            int positionNumber = Convert.ToInt16(
                adapter.GetBackpackAttribute(UploadAoBackpackSpots.PositionNumberSpot));

            return CreateModuleOnSpecificSlot(adapter, container, device, facade, positionNumber);
        }

         /// <summary>
         /// Creates a device item of the type described by the adapter, placed in the given
         /// container at the given position, with a fresh GUID as a temporary name. It throws
         /// UploadException with the adapter's name when creation returns null.
         /// </summary>
         internal static IConfigObject CreateModuleOnSpecificSlot(IAdapterObject adapter, IConfigObject container, IConfigObject device,
            IEvvazaBasicsFacade facade, int positionNumber)
        {
            IConfigObjectTypeInfo typeInfo = Helper.GetConfigObjectTypeInfoFromAdapter(adapter, facade);

            NameObjectCollection parameter = new NameObjectCollection(3);
            parameter[Constants.Container] = container;
            parameter[Constants.PositionNumber] = positionNumber;
            parameter[Constants.Name] = Guid.NewGuid().ToString();

            IConfigObject configObject = facade.CreateObject(typeInfo, device, Constants.Upload, parameter, facade.FeedbackService.DefaultContext);
            if (configObject == null)
            {
                throw new UploadException("CC_UPLOAD_MISSING_CONFIG", adapter.GetAdapterAttributeString(AdapterAttributes.EsName));
            }

            return configObject;
        }

        /// <summary>
        /// Classifies a device item from its Module and Submodule flags. Exactly one flag set
        /// decides the answer directly. When both or neither are set, a virtual slave counts as a
        /// module, and a rack or device throws. Otherwise the item counts as a module when its
        /// container is null or a rack, and as a submodule when its grandparent is null or a rack.
        /// </summary>
        internal static bool IsOfTypeSubmodule(ICoreObject deviceItem)
        {
            if (deviceItem == null)
            {
                throw new ArgumentNullException("deviceItem");
            }

            DeviceItemType dit = DeviceItemType.Get(deviceItem);

            //Check if DeviceItem is a module,
            //Modules are always on rack slot level
            if (dit.Module == true && dit.Submodule == false)
            {
                return false;
            }
            else
            {
                //Check if DeviceItem is a submodule,
                //Submodules are from type DeviceItem or ModuleAdapter
                //  (-> ModuleAdapter as a SubModule at another module)
                if (dit.Submodule == true && dit.Module == false)
                {
                    return true;
                }
                else
                {
                    //Check if DeviceItem is a virtual card,
                    if (dit.VirtualSlave == true)
                    {
                        return false;
                    }

                    //This function is only to be called  from "module" or "submodule" level.
                    if (dit.Rack == true || DeviceItemType.IsDevice(deviceItem))
                    {
                        throw new InvalidOperationException("Only to be used on modules or submodules!");
                    }

                    //At the end if the DeviceItem does not exists directly on rack level, it is a submodule
                    ICoreObject coContainer = NavigationUtilities.GetContainer(deviceItem);
                    if (coContainer == null || DeviceItemType.IsRack(coContainer) == true)
                    {
                        return false;
                    }

                    coContainer = NavigationUtilities.GetContainer(coContainer);
                    if (coContainer == null || DeviceItemType.IsRack(coContainer) == true)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the start address, byte length and, only when a partition attribute name is
        /// given, the process-image partition. A null address object, or one whose GetBitOffset(0)
        /// is not 0, writes address 0, length 0 and ProcessImagePartNone.
        /// </summary>
        internal static void InitAddressAttributes(IPropertyContainer adrProperties, IAdapterObject adapterObject,
            string addressAttribute, string lengthAttribute, string pipAttribute = null)
        {
            int address = 0;
            int length = 0;
            int pip = (int)ProcessImagePartCode.ProcessImagePartNone;

            if (adrProperties != null)
            {
                if (adrProperties.GetBitOffset(0) == 0)
                {
                    address = adrProperties.GetStartAddress();
                    length = adrProperties.GetLength();
                    // Rounds up by eighths. For example, a length of 12 becomes 2, 16 becomes 2
                    // and 0 stays 0.
                    length = (length + 7) / 8;
                    if (pipAttribute != null)
                    {
                        // internal process image number (0xFFFF - process image partition not assigned)
                        pip = adrProperties.GetProcessImagePartNumber();
                    }
                }
            }

            adapterObject.SetAdapterAttribute(addressAttribute, (uint)address);
            adapterObject.SetAdapterAttribute(lengthAttribute, (uint)length);
            if (pipAttribute != null)
            {
                adapterObject.SetAdapterAttribute(pipAttribute, (uint)pip);
            }
        }

        /// <summary>
        /// Writes the S7-Plus process-image partition numbers. A null address object gives
        /// ProcessImagePartNone for that direction.
        /// </summary>
        private static void SetProcessImageInputsOutputs(IConfigObject ioSubmodule,
                                                         IPropertyContainer inAdr,
                                                         IPropertyContainer outAdr,
                                                         IAdapterObject adapterObject)
        {

            int inPI = (int)ProcessImagePartCode.ProcessImagePartNone;
            int outPI = (int)ProcessImagePartCode.ProcessImagePartNone;

            if (inAdr != null)
            {
                inPI = inAdr.GetProcessImagePartNumberS7Plus();
            }
            if (outAdr != null)
            {
                outPI = outAdr.GetProcessImagePartNumberS7Plus();
            }

            adapterObject.SetAdapterAttribute(AdapterAttributes.AsPInumberInputs, (uint)inPI);
            adapterObject.SetAdapterAttribute(AdapterAttributes.AsPInumberOutputs, (uint)outPI);
        }

        /// <summary>
        /// Adds one input and one output address descriptor to the upload descriptor, each
        /// classified as NotIo and Standard and tagged with the given slot and subslot. A direction
        /// is added when its length is above 0 or its IoType flag is set, so a declared direction
        /// with length 0 still gets a descriptor.
        /// </summary>
        internal static void InitAddressesFromAdapter(
            UploadSlaveDescriptor uploadDescriptor, IAdapterObject adapter, IConfigObject cfgObj,
            int slot, int subslot, int ioType)
        {
            int length = adapter.GetAdapterAttributeInt32(AdapterAttributes.AsAddressesIlength);
            int addressStart;

            if ((length > 0) || ((ioType & (int)IoType.Input) > 0))
            {
                //Generate AddressDescriptor for Inputs
                addressStart = adapter.GetAdapterAttributeInt32(AdapterAttributes.AsAddressesIbase); // LADDR

                //Get process image partition number
                int processImagePartNumber = adapter.GetAdapterAttributeInt32(AdapterAttributes.AsPInumberInputs);

                uploadDescriptor.AddAddressDescriptor(addressStart, length, (int)AddressDescriptionClassificationCode.NotIo,
                    (int)AddressType.Standard, IoType.Input, processImagePartNumber, slot, subslot);
            }

            // The output check reuses the length variable, now holding the output length.
            length = adapter.GetAdapterAttributeInt32(AdapterAttributes.AsAddressesQlength);
            if ((length > 0) || ((ioType & (int)IoType.Output) > 0))
            {
                //Generate AddressDescriptor for Outputs
                addressStart = adapter.GetAdapterAttributeInt32(AdapterAttributes.AsAddressesQbase); // LADDR

                //Get process image partition number
                int processImagePartNumber = adapter.GetAdapterAttributeInt32(AdapterAttributes.AsPInumberOutputs);

                uploadDescriptor.AddAddressDescriptor(addressStart, length, (int)AddressDescriptionClassificationCode.NotIo,
                    (int)AddressType.Standard, IoType.Output, processImagePartNumber, slot, subslot);
            }
        }
    }
    #endregion
}
