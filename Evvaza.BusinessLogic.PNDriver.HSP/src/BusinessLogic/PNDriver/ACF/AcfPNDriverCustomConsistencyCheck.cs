/*
 * Runs the PN Driver consistency checks whenever the host raises the "CheckConsistency" multicast
 * action, and logs each finding through the check method data. InitAcf registers the handler and
 * PrepareRemove removes it again. The handler first requires at least one interface element under
 * the CPU, then runs the subtype, iDevice, prioritized-startup and isochronous checks, and in
 * either case ends with the vendor customization checks. The isochronous checks build a PipLengths
 * object by walking all connected devices, their device items and address objects recursively,
 * then compare the byte sums with CPU limits and with a minimum TDC. Most values are attributes
 * read with defaults, so a missing attribute usually means its default takes part in the check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.ACF;
using Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.IsochronousMode;
using Evvaza.BusinessLogic.PNDriver.HSP.ConsistencyCheck;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Basics.Utilities;
using Siemens.Welrator.HwConfiguration.Basics.Utilities.Addresses;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.PNFunctions;

namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.ACF
{
    /// <summary>
    /// Acf class performing the consistency checks of the PN Driver.
    /// </summary>
    [Acf("AcfPNDriverCustomConsistencyCheck", 19, 0, 0, 0)]
    public class AcfPNDriverCustomConsistencyCheck : AcfBase
    {
        public const string ObjectTypeNonProgrammableTargetData = "Siemens.Welrator.HwConfiguration.Model.NonProgrammableTargetData";
        /// <summary>
        /// Id of the General section.
        /// </summary>
        public const string IdGeneralSection = "sec_General";

        /// <summary>
        /// Name of the LogicalNet editor.
        /// </summary>
        public const string LogicalNetEditor = "LogicalNet";
        /// <summary>
        /// Constant representing the 31,25 us base.
        /// </summary>
        public const float PnTimeBase = 31.25E-3F;
        /// <summary>
        /// Maximum length of the customized order number.
        /// </summary>
        private const int PnOrderCustomizedMaxLength = 20;
        /// <summary>
        /// Min value for customized Vendor id.
        /// </summary>
        private const int PnVendorIdCustomizedMin = 0x0001;
        /// <summary>
        /// The maximum number for the customized Vendor id.
        /// </summary>
        private const int PnVendorIdCustomizedMax = 0xeFFF;
        /// <summary>
        /// Min value for customized Device Id.
        /// </summary>
        private const int PnDeviceIdCustomizedMin = 0x0001;
        /// <summary>
        /// Max value for customized Device Id.
        /// </summary>
        private const int PnDeviceIdCustomizedMax = 0xFFFF;
        /// <summary>
        /// The service id which indicates a problem with the Pn driver.
        /// </summary>
        private const string ServiceId = "PNDriver";

        /// <summary>
        /// Kept as an int taken from the HWObjectData enum and cast back to RelationId when the
        /// device items of each device are read in ConsistencyCheckForSubtypePnDriver.
        /// </summary>
        private readonly int m_DeviceItemsRelationId = (int)HWObjectData.DeviceItems;

        #region LifeTime Management

        /// <summary>
        /// PN Driver utility acf constructor
        /// </summary>
        /// <param name="acfInfo"></param>
        public AcfPNDriverCustomConsistencyCheck(IAcfInfo acfInfo)
            : base(acfInfo)
        {
        }

        /// <summary>
        /// Without a manager nothing happens, neither base setup nor action registration. With one,
        /// the base runs first because RegisterForBaseActions reads AcfManager.
        /// </summary>
        public override void InitAcf(IAcfManager mgr)
        {
            if (mgr != null)
            {
                base.InitAcf(mgr);
                RegisterForBaseActions();
            }
        }

        /// <summary>
        /// Undoes the registration made in InitAcf after the base preparation has run.
        /// </summary>
        public override void PrepareRemove()
        {
            base.PrepareRemove();
            UnregisterForBaseActions();
        }

        #endregion LifeTime Management


        /// <summary>
        /// Hooks MulticastMethodCheckConsistency into the "CheckConsistency" multicast action with
        /// the value 5000. If BaseActions is null the call is skipped without error, and the checks
        /// then never run.
        /// </summary>
        private void RegisterForBaseActions()
        {
            this.AcfManager.BaseActions?.RegisterMulticastMethod("CheckConsistency", 5000, this.MulticastMethodCheckConsistency);
        }

        private void UnregisterForBaseActions()
        {
            // Action name, value and delegate must match those passed in RegisterForBaseActions,
            // so that this call removes that registration.
            this.AcfManager.BaseActions?.UnregisterMulticastMethod("CheckConsistency", 5000, this.MulticastMethodCheckConsistency);
        }

        /// <summary>
        /// Checks the Device
        /// </summary>
        private void MulticastMethodCheckConsistency(IMethodData methodData)
        {
            // Objects running as a stack root element are not checked at all, not even for
            // customization.
            if ((this.AcfManager.ConfigObject.OperationalMode & ConfigObjectMode.StackRootElement) != 0)
            {
                return;
            }

            IConfigBase cpu = this.AcfManager.ConfigObject;
            if (cpu != null)
            {
                // The cast yields null when the host passes other method data; the
                // missing-interface message below is then not logged.
                ICheckConsistencyMethodData ccMethodData = methodData as ICheckConsistencyMethodData;
                //Checks whether there is a PROFINET interface submodule.
                ICoreObjectCollection ioControllers = cpu.CoreObject.GetLinkedObjects(Siemens.Welrator.HwConfiguration.Model.DeviceItemData.Elements, GetLinkedObjectsFlags.Indirect);
                // Looked up once and reused by the isochronous checks below;
                // ConsistencyCheckPrioritizedStartup performs the same lookup itself.
                IConfigBase pnController = Siemens.Welrator.HwConfiguration.Basics.Utilities.NavigationUtilities.GetPnioInterfaceSubmodule(cpu);
                // A null or empty collection counts as "no interface", and all device-related
                // checks are skipped; the customization check at the end still runs.
                if (ioControllers == null || ioControllers.Count == 0)
                {
                    if (ccMethodData != null)
                    {
                        // The message location points the user at the "Device" view of the CPU.
                        ILocationNavigator locationNavigator = cpu.EvvazaBasicsFacade.CreateLocationNavigator(cpu, null, "Device");
                        ccMethodData.Log(cpu, ServiceId, "CC_PNDRIVER_NO_INTERFACE", new MessageCellParameters(locationNavigator, null), null);
                    }
                }
                else //Only if a PROFINET interface submodule exists the following checks should be done.
                {
                    // Order of the checks: forbidden subtypes, the firmware-dependent iDevice
                    // restriction, prioritized startup, then the isochronous checks. Each logs on
                    // its own, so one run can produce several messages.
                    ConsistencyCheckForSubtypePnDriver(ccMethodData, cpu);
                    // The integrated iDevice restriction applies only when the firmware comparison
                    // against 2 and 2 returns a negative value.
                    if (Siemens.Welrator.HwConfiguration.Basics.Utilities.AttributeUtilities.CheckFwVersionCPU(cpu.CoreObject, 2, 2) < 0)
                    {
                        IDeviceConsistencyCheck(ccMethodData, cpu);
                    }

                    ConsistencyCheckPrioritizedStartup(ccMethodData, cpu);

                    // Consistency check for IRT-CMT-IsochronousMode.
                    if (Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.IsochronousMode.IsochronHelper.IsIsochronousModeEnabled(pnController)
                        && !Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.IsochronousMode.IsochronHelper.IsControllerTsnCapable(pnController.CoreObject))
                    {
                        // Both isochronous checks run only when isochronous mode is on and the
                        // controller is not TSN capable. Each collects the device lengths again by
                        // itself.
                        CheckInputOutputSize(pnController, ccMethodData);
                        CheckTDC(pnController, ccMethodData);
                    }
                }

                // Runs whether or not an interface was found above.
                CheckCustomizationConsistency(ccMethodData, cpu);
            }
        }

        /// <summary>
        /// Checks common consistency issues for vendor customization.
        /// </summary>
        /// <param name="methodData">The SEE method data.</param>
        /// <param name="cpu">The CPU</param>
        private static void CheckCustomizationConsistency(ICheckConsistencyMethodData methodData, IConfigBase cpu)
        {
            // AttributeAccessCode is reused to reduce allocations.
            AttributeAccessCode ac = new AttributeAccessCode();

            // The customization checks are opt-in: a missing attribute reads as false and nothing
            // is checked. The same access code is shared by all three sub-checks, each resetting
            // it before its own read.
            if (!methodData.ConfigObject.AttributeAccess.GetAnyAttribute<bool>("PnCustomizationEnabled", ac, false))
            {
                return;
            }

            // Each sub-check logs independently, so one project can receive all three
            // customization messages at once.
            CheckVendorIdCustomization(ac, cpu, methodData);
            CheckDeviceIdCustomization(ac, cpu, methodData);
            CheckOrderNumberConsistency(ac, cpu, methodData);
        }

        /// <summary>
        /// Logs when the customized vendor id lies outside 0x0001..0xEFFF inclusive; for example 0
        /// and 0xF000 are reported while 0xEFFF passes. The limits go into the message as
        /// parameters and the attribute name as the last argument.
        /// </summary>
        private static void CheckVendorIdCustomization(AttributeAccessCode ac, IConfigBase cpu, ICheckConsistencyMethodData methodData)
        {
            // Reset clears the state left by the previous read, so IsOkay below reflects only this
            // read.
            ac.Reset();
            int vendorId = methodData.ConfigObject.AttributeAccess.GetAnyAttribute<int>("PnVendorIdCustomized", ac, 0);

            //Vendor id value error
            if (!ac.IsOkay)
            {
                // A failed read produces no message. The default 0 is never range-checked,
                // although it would lie outside the range.
                return;
            }

            if (vendorId < PnVendorIdCustomizedMin || vendorId > PnVendorIdCustomizedMax)
            {
                methodData.Log(cpu, ServiceId, ConsistencyCheckConstants.s_CustomizedVendorId_OutofRange_Error, new MessageCellParameters(null, new object[] { PnVendorIdCustomizedMin, PnVendorIdCustomizedMax }), "PnVendorIdCustomized");
            }
        }

        /// <summary>
        /// Checks the customized Device Id.
        /// </summary>
        /// <param name="ac">AttributeAccessCode</param>
        /// <param name="cpu">The CPU.</param>
        /// <param name="methodData">The SEE method data.</param>
        private static void CheckDeviceIdCustomization(AttributeAccessCode ac, IConfigBase cpu, ICheckConsistencyMethodData methodData)
        {
            // Same pattern as the vendor id check: reset, read, and stop silently if the read
            // fails.
            ac.Reset();
            int deviceId = methodData.ConfigObject.AttributeAccess.GetAnyAttribute<int>("PnDeviceIdCustomized", ac, 0);

            //Device id value error
            if (!ac.IsOkay)
            {
                return;
            }

            // Inclusive range 0x0001..0xFFFF: 0, negative values and anything from 0x10000 upward
            // are reported.
            if (deviceId < PnDeviceIdCustomizedMin || deviceId > PnDeviceIdCustomizedMax)
            {
                methodData.Log(cpu, ServiceId, ConsistencyCheckConstants.s_CustomizedDeviceId_OutofRange_Error, new MessageCellParameters(null, new object[] { PnDeviceIdCustomizedMin, PnDeviceIdCustomizedMax }), "PnDeviceIdCustomized");
            }
        }

        /// <summary>
        /// Reports a customized order number longer than 20 characters; exactly 20 passes. A
        /// missing attribute reads as an empty string and passes. The limit is passed to the
        /// message as text.
        /// </summary>
        private static void CheckOrderNumberConsistency(AttributeAccessCode ac, IConfigBase cpu, ICheckConsistencyMethodData methodData)
        {
            ac.Reset();
            if (methodData.ConfigObject.AttributeAccess.GetAnyAttribute<string>("OrderNumberCustomized", ac, string.Empty).Length > PnOrderCustomizedMaxLength)
            {
                methodData.Log(cpu, ServiceId, "CC_CUSTOMIZED_ORDER_NUMBER_TOO_LONG", new MessageCellParameters(null, new object[] { PnOrderCustomizedMaxLength.ToString() }), "OrderNumberCustomized");
            }
        }

        /// <summary>
        /// Checks whether an integrated iDevice is connected.
        /// </summary>
        /// <param name="methodData">The SEE method data.</param>
        /// <param name="cpu">The CPU.</param>
        private void IDeviceConsistencyCheck(ICheckConsistencyMethodData methodData, IConfigBase cpu)
        {
            // Asks the link navigator for the local IO controllers of the CPU; only the first one
            // returned is examined.
            var pnIOControllers = (IBaseEvvazaCoreObjectCollection)methodData.ConfigObject.EvvazaBasicsFacade.LinkNavigator.GetObjects(
                cpu.CoreObject, "LinkNavigator", "GetIOControllersLocalExt");

            // Every IO device assigned to that controller is examined. Each attribute read below
            // gets fresh state through GetNew.
            List<ICoreObject> ioDevices = Siemens.Welrator.HwConfiguration.Basics.Utilities.NavigationUtilities.GetIoDevicesOfIoController(pnIOControllers[0]);
            // AttributeAccessCode is reused to reduce allocations.
            AttributeAccessCode attributeAccessCode = new AttributeAccessCode();
            foreach (ICoreObject ioD in ioDevices)
            {
                // The operating mode is read from the parent of the device object, its interface
                // submodule, not from the device object itself.
                var interfaceSubmodule = ioD.GetParent();
                //Interface is integrated
                if (methodData.ConfigObject.EvvazaBasicsFacade.GetConfigObject(interfaceSubmodule).AttributeAccess.GetAnyAttribute<uint>(
                    "PnIoOperatingMode", attributeAccessCode.GetNew(), 0) == (uint)PnIoOperatingMode.Integrated)
                {
                    // One message per integrated iDevice found, so two such devices give two
                    // identical messages, both logged on the CPU.
                    methodData.Log(cpu, ServiceId, "CC_INTEGRATED_IDEVICE_NOT_ALLOWED", new MessageCellParameters(null, null), null);
                }
            }
        }

        /// <summary>
        /// Reads error and warning lists of forbidden subtypes from the CPU. It then checks every
        /// device of the controller, and every device item reached from each device, against both
        /// lists.
        /// </summary>
        private void ConsistencyCheckForSubtypePnDriver(ICheckConsistencyMethodData methodData, IConfigBase cpu)
        {
            // AttributeAccessCode is reused to reduce allocations.
            AttributeAccessCode accessCode = new AttributeAccessCode();
            // The shared access code is reset between the two reads so the second read does not
            // inherit the first one's state.
            IList<string[]> notAllowedErrorList = AnalyseAttribute(cpu, "NotAllowedSubtypeConsistencyError", accessCode);

            accessCode.Reset();
            IList<string[]> notAllowedWarningList = AnalyseAttribute(cpu, "NotAllowedSubtypeConsistencyWarning", accessCode);

            // With both lists empty nothing can be forbidden, so the whole device walk is skipped.
            if (notAllowedErrorList.Count <= 0 && notAllowedWarningList.Count <= 0)
            {
                return;
            }

            // The devices come from the PNIO interface submodule of the CPU, not from the CPU
            // object itself.
            foreach (ICoreObject devicesOfCpu in NavigationUtilities.GetDevicesOfController(NavigationUtilities.GetPnioInterfaceSubmodule(cpu).ConfigObject.CoreObject))
            {
                // The collection holds the items linked through the stored relation, including
                // indirect ones, and is disposed after each device.
                using (ICoreObjectCollection aLeafsOfDevice = devicesOfCpu.GetLinkedObjects((RelationId)this.m_DeviceItemsRelationId, GetLinkedObjectsFlags.Indirect))
                {
                    // The device object itself is checked before each of its items.
                    CheckSubtypeConsistency(notAllowedErrorList, methodData, notAllowedWarningList, devicesOfCpu, cpu);

                    foreach (ICoreObject leafOfDevice in aLeafsOfDevice)
                    {
                        CheckSubtypeConsistency(notAllowedErrorList, methodData, notAllowedWarningList, leafOfDevice, cpu);
                    }
                }
            }

        }

        /// <summary>
        /// Parses an attribute of the form "subtype[:namePart];..." into string arrays. Example:
        /// "a:X;b;;" gives [["a","X"],["b"]], because empty segments between separators are
        /// dropped. A missing or empty attribute yields an empty list, never null.
        /// </summary>
        private static IList<string[]> AnalyseAttribute(IConfigBase cpu, string attributeName, AttributeAccessCode code)
        {
            List<string[]> notAllowedList = new List<string[]>();

            string notAllowedString = cpu.ConfigObject.AttributeAccess.GetAnyAttribute<string>(attributeName, code, string.Empty);
            if (!string.IsNullOrEmpty(notAllowedString))
            {
                string[] notAllowed = notAllowedString.Split(';');
                // Only empty segments are removed; whitespace stays part of a name. A segment with
                // several colons becomes an array of more than two elements, of which IsAllowed
                // reads only the first two.
                notAllowedList.AddRange(notAllowed.Where(part => !string.IsNullOrEmpty(part)).Select(part => part.Split(':')));
            }

            return notAllowedList;
        }

        private void CheckSubtypeConsistency(IEnumerable<string[]> notAllowedErrorList, ICheckConsistencyMethodData methodData, IEnumerable<string[]> notAllowedWarningList, ICoreObject module, IConfigBase cpu)
        {
            // Objects without a core attribute set are skipped without a message.
            var attr = module.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;

            if (attr == null) return;

            string subtype = attr.Subtype;
            // Only nested items are checked: a subtype containing "device" in any case, a subtype
            // equal to "devkit.cp.pndriver" ignoring case, or any item that has a container link.
            bool isNested = subtype.ToLowerInvariant().Contains("device") || subtype.ToLowerInvariant().Equals("devkit.cp.pndriver") || module.GetLinkedObject(BaseDeviceItemData.Container) != null;

            if (isNested == false)
            {
                return;
            }

            //Get the ConfigObject as it has the attributes.
            IConfigBase moduleWithAttributes = cpu.EvvazaBasicsFacade.GetConfigObject(module);

            // The display name of the module is the single message parameter. The location opens
            // the LogicalNet editor without a section.
            object[] parameter = new object[] { AttributeUtilities.GetName(moduleWithAttributes) };
            var sectionLocation = GeneralUtilities.GetLocationNavigator(module.GetConfigObject(), LogicalNetEditor, string.Empty, string.Empty, null);

            // The error and warning lists are evaluated independently, so a subtype listed in both
            // produces both messages for the same module.
            if (!IsAllowed(notAllowedErrorList, moduleWithAttributes, subtype))
            {
                methodData.Log(cpu, ServiceId, "CC_NOT_ALLOWED_WHEN_MODULE_WITH_PLUGGED_WITH_PNDRIVER", new MessageCellParameters(sectionLocation, parameter), null);
            }
            if (!IsAllowed(notAllowedWarningList, moduleWithAttributes, subtype))
            {
                methodData.Log(cpu, ServiceId, "CC_NOT_ALLOWED_WHEN_MODULE_WITH_PLUGGED_WITH_WARNING_PNDRIVER", new MessageCellParameters(sectionLocation, parameter), null);
            }
        }

        /// <summary>
        /// Returns false when an entry names the subtype and no matching entry with a name part
        /// exempts the module. An entry "sub:Part" exempts modules whose InvariantTypeName contains
        /// "Part", ignoring case. The first exemption ends the search with true, even if an earlier
        /// entry without a name part had set false. Example: entries [["sub"],["sub","Abc"]] and
        /// type name "xAbcY" give true; type name "Other" gives false.
        /// </summary>
        private static bool IsAllowed(IEnumerable<string[]> notAllowedList, IConfigBase module, string subtype)
        {
            bool allowed = true;

            foreach (string[] notAllowed in notAllowedList)
            {
                // The subtype must match the whole first element, ignoring case, while the name
                // part below is only a substring test.
                if (notAllowed.Length != 0 && notAllowed[0].Equals(subtype, StringComparison.InvariantCultureIgnoreCase))
                {
                    allowed = false;
                    if (notAllowed.Length > 1)
                    {
                        // Read with a fresh access code. A missing type name reads as null and
                        // never exempts the module.
                        string invariantTypeName = module.AttributeAccess.GetAnyAttribute<string>("InvariantTypeName", new AttributeAccessCode(), null);
                        if (!string.IsNullOrEmpty(invariantTypeName) && invariantTypeName.IndexOf(notAllowed[1], StringComparison.InvariantCultureIgnoreCase) > -1)
                        {
                            allowed = true;
                            break;
                        }
                    }
                }
            }
            return allowed;
        }

        /// <summary>
        /// Detects conditions which lead to prioritized startup error/warning.
        /// </summary>
        /// <param name="methodData">The SEE method data.</param>
        /// <param name="cpu">The CPU</param>
        private void ConsistencyCheckPrioritizedStartup(ICheckConsistencyMethodData methodData, IConfigBase cpu)
        {
            // Logs a warning for devices with prioritized startup that could be connected directly
            // to the controller, and an error for those already connected.
            IConfigBase pnController = Siemens.Welrator.HwConfiguration.Basics.Utilities.NavigationUtilities.GetPnioInterfaceSubmodule(cpu);
            // A missing attribute reads as 0 and is cast to the startup mode enum.
            PnSuppControllerStartupMode controllerStartupMode = (PnSuppControllerStartupMode)pnController.AttributeAccess.GetAnyAttribute<uint>("PnIoSuppStartupModes", new AttributeAccessCode(), 0u);

            // Checks run only when the controller requests them and supports a startup mode other
            // than None.
            if (!pnController.AttributeAccess.GetAnyAttribute<bool>("PnIoPrioritizedStartupConsistencyCheckRequired", new AttributeAccessCode(), false)
                || controllerStartupMode == PnSuppControllerStartupMode.None)
            {
                return;
            }

            foreach (IConfigBase device in NavigationUtilities.GetDevicesOfController(pnController))
            {
                // Devices without FSU priority are never reported.
                bool deviceFsuPriority = device.AttributeAccess.GetAnyAttribute<bool>("PnIoDeviceFSUPriority", new AttributeAccessCode(), false);
                string warningId = string.Empty;
                if (deviceFsuPriority)
                {
                    if (CheckInterfacesTopologicalConnectable(pnController, device))
                    {
                        warningId = "CC_NOT_ALLOWED_PRIORITIZED_STARTUP_WARNING_PNDRIVER";
                    }
                    // Runs after the connectable test, so an actual connection replaces the
                    // warning id with the error id. A device that is neither connectable nor
                    // connected gets no message.
                    if (CheckInterfacesTopologicalConnected(pnController, device))
                    {
                        warningId = "CC_NOT_ALLOWED_PRIORITIZED_STARTUP_ERROR_PNDRIVER";
                    }

                    // Issue the error or warning
                    if (!string.IsNullOrEmpty(warningId))
                    {
                        // The message is logged on the device, opens the interface options section
                        // of its advanced options, and names the CPU as its parameter.
                        var general = GeneralUtilities.GetLocationNavigator(device, LogicalNetEditor, "AdvancedOptions.sec_InterfaceOptionsHeader", "", null);
                        object[] parameter = new object[] { AttributeUtilities.GetName(cpu) };
                        methodData.Log(device, ServiceId, warningId, new MessageCellParameters(general, parameter), null);
                    }
                }
            }
        }
        /// <summary>Checks whether the summary input and output sizes are exceeding the limitations, defined by the CPU.</summary>
        /// <param name="methodData">The SEE method data.</param>
        /// <param name="controllerInterfaceSubmodule">The controller interface submodule.</param>
        private static void CheckInputOutputSize(IConfigBase controllerInterfaceSubmodule, ICheckConsistencyMethodData methodData)
        {
            // A null interface is rejected with an argument exception rather than skipped.
            if (controllerInterfaceSubmodule == null)
            {
                throw new ArgumentNullException(nameof(controllerInterfaceSubmodule));
            }

            // AttributeAccessCode is reused to reduce allocations.
            AttributeAccessCode ac = new AttributeAccessCode();
            // Without limit attributes the default 16000000 applies in both directions, so only
            // very large sums are reported.
            int cpuMaxIn = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<int>("PnIsoTpaMaxInCopyLen", ac.GetNew(), 16000000);
            int cpuMaxOut = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<int>("PnIsoTpaMaxOutCopyLen", ac.GetNew(), 16000000);
            // Byte sums of all input and output data, including status bytes, built by
            // CollectPipLengths.
            PipLengths pipLengths = CollectPipLengths(controllerInterfaceSubmodule);
            ILocationNavigator locationNavigator = GeneralUtilities.GetLocationNavigator(controllerInterfaceSubmodule, LogicalNetEditor, IdGeneralSection, "", null);
            // CollectPipLengths can return null. The check is then skipped, as in CheckTDC.
            if (pipLengths == null)
            {
                return;
            }

            // Input and output are compared separately. Only a sum strictly greater than the limit
            // is reported; a sum equal to it passes.
            if (pipLengths.InputLength > cpuMaxIn)
            {
                methodData.Log(controllerInterfaceSubmodule, ServiceId, "CC_PNCONTROLLER_ERROR_CHECK_INPUT_PIP_SIZE_AGAINST_CPU_LIMIT", new MessageCellParameters(locationNavigator, null), null);
            }

            if (pipLengths.OutputLength > cpuMaxOut)
            {
                methodData.Log(controllerInterfaceSubmodule, ServiceId, "CC_PNCONTROLLER_ERROR_CHECK_OUTPUT_PIP_SIZE_AGAINST_CPU_LIMIT", new MessageCellParameters(locationNavigator, null), null);
            }
        }

        /// <summary>
        /// Calculates the TDC and compares it against the TDCmin.
        /// </summary>
        /// <param name="controllerInterfaceSubmodule"> The sync master interface submodule. </param>
        /// <param name="methodData"> The method data. </param>
        private static void CheckTDC(IConfigBase controllerInterfaceSubmodule, ICheckConsistencyMethodData methodData)
        {
            if (controllerInterfaceSubmodule == null)
            {
                throw new ArgumentNullException(nameof(controllerInterfaceSubmodule));
            }

            // AttributeAccessCode is reused to reduce allocations.
            AttributeAccessCode ac = new AttributeAccessCode();

            // All timing attributes default to 0 when missing, and each read gets fresh access
            // state through GetNew. They are added below to nanosecond values without conversion.
            uint pnIsoInterruptLatency = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoInterruptLatency", ac.GetNew(), 0);
            uint pnIsoCopyTimeInputBase = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoCopyTimeInputBase", ac.GetNew(), 0);
            uint pnIsoCopyTimeInputByte = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoCopyTimeInputByte", ac.GetNew(), 0);
            uint pnIsoCopyTimeOutputBase = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoCopyTimeOutputBase", ac.GetNew(), 0);
            uint pnIsoCopyTimeOutputByte = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoCopyTimeOutputByte", ac.GetNew(), 0);
            uint pnIsoProvisionTime = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoProvisionTime", ac.GetNew(), 0);
            uint pnIsoCopyTimeInputSubmodule = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoCopyTimeInputSubmodule", ac.GetNew(), 0);
            uint pnIsoCopyTimeOutputSubmodule = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoCopyTimeOutputSubmodule", ac.GetNew(), 0);

            // TDC in nanoseconds derived from the send clock factor; see GetTDC.
            long tdc = GetTDC(controllerInterfaceSubmodule.ConfigObject);
            // The delay comes in milliseconds and is scaled by 1,000,000, truncating any fraction;
            // for example 0.25 ms becomes 250000.
            long controllerDelay = (long)(IsochronousModeHelper.GetDelayTimeAsMilliSeconds(controllerInterfaceSubmodule) * 1000000); // in ns

            // The IRT share comes from the ACF of the sync domain. Without that ACF the check ends
            // without a message.
            IAcfSyncDomain syncMaster = (IAcfSyncDomain)NavigationUtilities.GetSyncDomainOfInterface(controllerInterfaceSubmodule)
                .AcfManager.GetSingleAcfByInterface(typeof(IAcfSyncDomain));
            if (syncMaster == null)
            {
                return;
            }

            long irtHighComponent = syncMaster.SlcAndLautherResults.CalculatedPartIrt;
            long tdcMinOutputs = 0;
            long tdcMinInputs = 0;

            // Collected again, independently of CheckInputOutputSize; a null result ends the check
            // silently.
            PipLengths pipLengths = CollectPipLengths(controllerInterfaceSubmodule);
            if (pipLengths == null)
            {
                return;
            }

            // Input copy times count only when at least one input address object was counted.
            // Virtual submodule lengths alone never raise InputCount.
            if (pipLengths.InputCount > 0)
            {
                // Example: base 1000, 2 per byte, 50 per submodule, 100 bytes in 4 submodules
                // gives 1000 + 200 + 200 = 1400. The casts to long keep the products from
                // overflowing int.
                tdcMinInputs = pnIsoCopyTimeInputBase + (pipLengths.InputLength * (long)pnIsoCopyTimeInputByte) +
                               (pipLengths.InputCount * (long)pnIsoCopyTimeInputSubmodule);
            }

            if (pipLengths.OutputCount > 0)
            {
                // Outputs also include the provision time, unlike inputs.
                tdcMinOutputs = pnIsoCopyTimeOutputBase + (pipLengths.OutputLength * (long)pnIsoCopyTimeOutputByte) +
                                pnIsoProvisionTime + (pipLengths.OutputCount * (long)pnIsoCopyTimeOutputSubmodule);
            }

            // Example: delay 20000 plus latency 5000 gives 25000, but the IRT part of 30000 is
            // larger, so 30000 is used. Adding inputs 1400 and outputs 2000 gives a TDCmin of
            // 33400, and a TDC of 31250 would be reported.
            long tdcMin = Math.Max(controllerDelay + pnIsoInterruptLatency, irtHighComponent) + tdcMinInputs + tdcMinOutputs;

            // Log message if TDC is smaller than TDCmin
            if (tdc < tdcMin)
            {
                // Both values are divided by 1000 for the message, so the example shows 33.4 and
                // 31.25.
                object[] parameter = new object[] { tdcMin / 1000.0, tdc / 1000.0 };
                // An interface attribute downgrades the finding from error to warning; it defaults
                // to error.
                bool asWarning = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<bool>("PnIsoTDCConsistencyCheckAsWarning", ac.GetNew(), false);
                ILocationNavigator locationNavigator =
                    GeneralUtilities.GetLocationNavigator(controllerInterfaceSubmodule, LogicalNetEditor, IdGeneralSection, "", null);

                methodData.Log(controllerInterfaceSubmodule, ServiceId, asWarning ? "CC_PNCONTROLLER_WARNING_CHECK_TDC_AGAINST_TDCMIN" : "CC_PNCONTROLLER_ERROR_CHECK_TDC_AGAINST_TDCMIN", new MessageCellParameters(locationNavigator, parameter), null);
            }
        }

        /// <summary>
        /// Checks the interfaces topological connected.
        /// </summary>
        /// <param name="controllerInterface">The controller interface submodule.</param>
        /// <param name="deviceInterface">The device interface submodule.</param>
        /// <returns><c>true</c> if the interface submodules are topological connected, otherwise <c>false</c>.</returns>
        private static bool CheckInterfacesTopologicalConnected(IConfigObject controllerInterface,
            IConfigObject deviceInterface)
        {
            // True as soon as any controller port has a partner port whose interface is the device
            // interface. Null port collections give false.
            IConfigObjectCollection controllerPorts = NavigationUtilities.GetPortModules(controllerInterface);
            IConfigObjectCollection devicePorts = NavigationUtilities.GetPortModules(deviceInterface);
            if ((controllerPorts != null) && (devicePorts != null))
            {
                foreach (IConfigBase controllerPort in controllerPorts)
                {
                    foreach (IConfigBase port in controllerPort.LinkAccess.GetLinkedObjects(
                        (int)DeviceItemBaseData.PortToPorts, null))
                    {
                        // Both sides are interface-typed, so == compares object references.
                        if (NavigationUtilities.GetInterfaceOfPort(port) == deviceInterface)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the interfaces topological connectable.
        /// </summary>
        /// <param name="controllerInterface">The controller interface submodule.</param>
        /// <param name="deviceInterface">The device interface submodule.</param>
        /// <returns><c>true</c> if the interface submodules are topological connectable, otherwise <c>false</c>.</returns>
        private static bool CheckInterfacesTopologicalConnectable(IConfigObject controllerInterface,
            IConfigObject deviceInterface)
        {
            // Connectable means both sides have at least one free port, that is, a port without a
            // PortToPorts link. Example: a controller with one free port of two, and a device
            // whose only port is linked elsewhere, gives false.
            IConfigObjectCollection controllerPorts = NavigationUtilities.GetPortModules(controllerInterface);
            IConfigObjectCollection devicePorts = NavigationUtilities.GetPortModules(deviceInterface);
            if ((controllerPorts == null) || (devicePorts == null))
            {
                return false;
            }

            bool controllerIdle = false;
            bool deviceIdle = false;

            foreach (IConfigBase controllerPort in controllerPorts)
            {
                using (IConfigLinkCollection portConnections = controllerPort.LinkAccess.GetLinkCollection((int)DeviceItemBaseData.PortToPorts, null))
                {
                    // The link collection is disposed after each port, also when leaving early
                    // through break.
                    if (portConnections.Count == 0)
                    {
                        controllerIdle = true;
                        break;
                    }
                }
            }

            // Device ports are examined only if the controller has a free port, since the result
            // would otherwise be false anyway.
            if (controllerIdle)
            {
                foreach (IConfigBase devicePort in devicePorts)
                {
                    using (IConfigLinkCollection portConnections = devicePort.LinkAccess.GetLinkCollection((int)DeviceItemBaseData.PortToPorts, null))
                    {
                        if (portConnections.Count == 0)
                        {
                            deviceIdle = true;
                            break;
                        }
                    }
                }
            }

            // Both operands are already computed bools, so & gives the same result as &&.
            return controllerIdle & deviceIdle;
        }

        /// <summary>
        /// Gets the TDC (Transmit Data Clock) value calculated by the sync master.
        /// </summary>
        /// <param name="controllerInterfaceSubmodule">The sync master submodule.</param>
        /// <returns>The TDC calculated by the IO controller (in ns)</returns>
        internal static long GetTDC(IConfigObject controllerInterfaceSubmodule)
        {
            // A null submodule yields a TDC of 0.
            long syncClock = 0;

            if (controllerInterfaceSubmodule != null)
            {
                // AttributeAccessCode is reused to reduce allocations.
                AttributeAccessCode ac = new AttributeAccessCode();

                // The factor is scaled by PnTimeBase and then by 1,000,000, computed in float and
                // truncated. Example: factor 32 gives 32 × 0.03125 × 1,000,000 = 1,000,000 ns.
                syncClock = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIoSendClockFactor", ac, 0);

                // convert the clock time in nanoseconds
                syncClock = (long)(syncClock * PnTimeBase * 1000000f);
            }
            return syncClock;
        }

        /// <summary>
        /// Visits all virtual subelements of a PNIOInterfaceSubmodule.
        /// </summary>
        /// <param name="interfaceSubmodule">The PNIO interface submodule.</param>
        /// <param name="pipLengths">The length of input and output configured in the project.</param>
        /// <param name="isLocal"><see langword="true"/> if the virtual submodules are local.</param>
        private static void CheckVirtualSubmodules(IConfigBase interfaceSubmodule, PipLengths pipLengths, bool isLocal)
        {
            // Only the virtual iDevice on the side chosen by isLocal is visited; if there is none,
            // nothing is added.
            IConfigBase virtualIO = NavigationUtilities.GetVirtualIDevice(interfaceSubmodule, isLocal);
            if (virtualIO == null)
            {
                return;
            }

            // Items that are not IConfigBase are skipped. Only lengths are added here: counts stay
            // unchanged and no status bytes are added for virtual submodules.
            foreach (IConfigObject obj in NavigationUtilities.GetVirtualSubmodules(virtualIO))
            {
                IConfigBase virtualSubmodule = obj as IConfigBase;
                if (virtualSubmodule != null)
                {
                    int addressLength = GetByteLength(virtualSubmodule);
                    IoType ioType = (IoType)(virtualSubmodule.AttributeAccess.GetAnyAttribute<int>("IoType", new AttributeAccessCode(), 0));

                    // Submodules of any other IO type contribute nothing.
                    if (ioType == IoType.Input)
                    {
                        pipLengths.InputLength = pipLengths.InputLength + addressLength;
                    }
                    else if (ioType == IoType.Output)
                    {
                        pipLengths.OutputLength = pipLengths.OutputLength + addressLength;
                    }
                }
            }
        }

        /// <summary>
        /// Byte length read from InAddressRange for inputs or OutAddressRange for outputs; other
        /// types or missing attributes give 0. These reads pass no access code.
        /// </summary>
        private static int GetByteLength(IConfigBase virtualSubmodule)
        {
            int addressLength = 0;
            IoType ioType = (IoType)(virtualSubmodule.AttributeAccess.GetAnyAttribute<int>("IoType", new AttributeAccessCode(), 0));

            if (ioType == IoType.Input)
            {
                addressLength = virtualSubmodule.AttributeAccess.GetAnyAttribute<int>("InAddressRange", null, 0);
            }
            else if (ioType == IoType.Output)
            {
                addressLength = virtualSubmodule.AttributeAccess.GetAnyAttribute<int>("OutAddressRange", null, 0);
            }

            return addressLength;
        }

        /// <summary>
        /// Collects the InputLength and OutputLength from all submodules connected to controller PNIO interface
        /// </summary>
        /// <param name="controllerInterfaceSubmodule">The controller interface submodule.</param>
        /// <returns>The determined PIP object or null if no IO devices could be determined.</returns>
        private static PipLengths CollectPipLengths(IConfigBase controllerInterfaceSubmodule)
        {
            // A null interface gives null, which both callers treat as "skip the check".
            if (controllerInterfaceSubmodule == null)
            {
                return null;
            }

            // A fresh accumulator per call, so the two isochronous checks never share totals.
            PipLengths pipLengths = new PipLengths();

            // Local virtual submodules of the controller itself are counted before any device.
            CheckVirtualSubmodules(controllerInterfaceSubmodule, pipLengths, true /*isLocal*/);

            // A null device list discards the local lengths gathered so far and returns null.
            List<ICoreObject> ioDevices = NavigationUtilities.GetIoDevicesOfIoController(NavigationUtilities.GetIOController(controllerInterfaceSubmodule.CoreObject));
            if (ioDevices == null)
            {
                return null;
            }

            AttributeAccessCode ac = new AttributeAccessCode();
            // Controller-side shared device support defaults to true when the attribute is
            // missing.
            bool sharedDeviceSupported = controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<bool>("PnIoSharedDeviceAssignmentSupp", ac.GetNew(), true);

            // loop over all devices connected to controller
            foreach (ICoreObject ioDevice in ioDevices)
            {
                // The parent of the device's config object serves as the device interface
                // submodule. Its container is the module holding it, used below for the head
                // module and CPU/CP tests.
                IConfigBase deviceInterfaceSubmodule = controllerInterfaceSubmodule.EvvazaBasicsFacade.GetConfigObject(ioDevice).LinkAccess.ParentObject;
                ICoreObject parentModule = deviceInterfaceSubmodule.CoreObject.GetLinkedObject(Siemens.Welrator.HwConfiguration.Model.DeviceItemData.Container);
                // Set per device before that device's modules are added, so each device's modules
                // use its own setting. When GetIOXSRequired returns false, no status bytes are
                // counted for that device.
                pipLengths.DiscardIOXS = !AcfPNDriverCustomConsistencyCheck.GetIOXSRequired(deviceInterfaceSubmodule);
                // shared device must be allowed at controller AND shared device must be allowed at device head module
                if (sharedDeviceSupported)
                {
                    // The shared device flag is written only when the controller supports it and
                    // the parent is a head module.
                    if (DeviceItemType.IsHeadmodule(parentModule))
                    {
                        CoreAttributeAccess.GetAttributeFast(parentModule, "PnIoSharedDeviceSupported", typeof(Siemens.Welrator.HwConfiguration.Model.IPersistentExpandoData), out bool sharedDeviceAttrib, false, true);
                        pipLengths.SharedDeviceSupported = sharedDeviceAttrib;
                    }
                }

                // A device interface inside a CPU or CP is an iDevice. Its remote virtual
                // submodules are counted instead of rack modules.
                if (parentModule != null && (DeviceItemType.IsCpu(parentModule) || DeviceItemType.IsCp(parentModule)))
                {
                    // iDevice
                    CheckVirtualSubmodules(deviceInterfaceSubmodule, pipLengths, false /*isLocal*/);
                    continue;
                }

                // iterate plugged modules
                IConfigObjectCollection pluggedDeviceModules = NavigationUtilities.GetModulesOfRack(NavigationUtilities.GetRack(deviceInterfaceSubmodule));
                // A null module collection contributes nothing for this device.
                if (pluggedDeviceModules != null)
                {
                    foreach (IConfigObject pluggedDeviceModule in pluggedDeviceModules)
                    {
                        // Null entries and modules whose station-object feature bit is set are
                        // skipped.
                        if (pluggedDeviceModule == null || ModuleIsEsObjectOnly(pluggedDeviceModule.ConfigObject.CoreObject))
                        {
                            continue;
                        }

                        // Passes one byte each for IOCS and IOPS per address object, unless
                        // DiscardIOXS zeroes them in AddFrameLengths.
                        AcfPNDriverCustomConsistencyCheck.GetAddressLengthOfDeviceItem(pluggedDeviceModule.ConfigObject.CoreObject, pipLengths, 1, 1);
                    }
                }
            }

            return pipLengths;
        }

        /// <summary>
        /// Adds the address lengths of a device item and its submodules.
        /// </summary>
        /// <param name="deviceItem">An instance of the device  Item (module or submodule)</param>
        /// <param name="pipLengths">The length of input and output configured in the project.</param>
        /// <param name="iocsLength">Length of the IOCS.</param>
        /// <param name="iopsLength">Length of the IOPS.</param>
        /// <exception cref="System.ArgumentNullException">DeviceItem</exception>
        private static void GetAddressLengthOfDeviceItem(ICoreObject deviceItem, PipLengths pipLengths, int iocsLength, int iopsLength)
        {
            if (deviceItem == null)
            {
                // A null item is an argument error here, whereas AddFrameLengths simply returns on
                // null.
                throw new ArgumentNullException(nameof(deviceItem));
            }

            bool addFrameLengths = true;

            // With shared device support, an item whose SharedIoAssignment is anything but None
            // adds no frame lengths of its own. Its submodules are still visited and decide for
            // themselves.
            if (pipLengths.SharedDeviceSupported)
            {
                CoreAttributeAccess.GetAttributeFast(deviceItem, "SharedIoAssignment", typeof(Siemens.Welrator.HwConfiguration.Model.IPersistentExpandoData), out uint sharedIoAssignment, 0u, true);
                addFrameLengths = sharedIoAssignment == (uint)SharedIoAssignment.None;
            }

            // iterate recursive over the submodules
            using (ICoreObjectCollection coreObjectSubModules = deviceItem.GetLinkedObjects(Siemens.Automation.DomainModel.DeviceItemData.Elements, GetLinkedObjectsFlags.Indirect))
            {
                // The item's own lengths are added before its submodules are visited.
                if (addFrameLengths)
                {
                    AddFrameLengths(deviceItem, pipLengths, iocsLength, iopsLength);
                }

                foreach (ICoreObject subDevice in coreObjectSubModules)
                {
                    bool isAsiControlledDigital = false;
                    // ASi digital slave items flagged as handled by the master's digital address
                    // handler are skipped together with everything below them.
                    if (Subtype.Get(subDevice).SystemASiSlaveDigital)
                    {
                        isAsiControlledDigital = subDevice.GetConfigObject().AttributeAccess.GetAnyAttribute<bool>("IsAsiMasterDigitalAddressHandler", new AttributeAccessCode(), false);
                    }
                    // skip if asi digital passive
                    if (!isAsiControlledDigital)
                    {
                        // Recursion depth follows the nesting of the device items.
                        GetAddressLengthOfDeviceItem(subDevice, pipLengths, iocsLength, iopsLength);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the length of the frames.
        /// </summary>
        /// <param name="deviceItem">The device item.</param>
        /// <param name="pipLengths">The length of input and output configured in the project.</param>
        /// <param name="iocsLength">Length of the IOCS.</param>
        /// <param name="iopsLength">Length of the IOPS.</param>
        private static void AddFrameLengths(ICoreObject deviceItem, PipLengths pipLengths, int iocsLength, int iopsLength)
        {
            if (deviceItem == null)
            {
                return;
            }

            // Items without usable address objects add neither lengths nor counts.
            if (!GetAddressObjectsOfModule(deviceItem, out IPropertyContainer inAddressObject, out IPropertyContainer outAddressObject))
            {
                return;
            }

            if (pipLengths.DiscardIOXS)
            {
                // Only the local copies of the parameters are zeroed; the caller's values stay 1
                // for later items.
                iocsLength = iopsLength = 0;
            }

            if (inAddressObject != null)
            {
                // Example: an input address of length 12 gives 2 bytes; with IOPS 1 the input
                // total rises by 3 and InputCount by 1.
                pipLengths.InputLength = pipLengths.InputLength + GetLength(inAddressObject);
                pipLengths.InputLength = pipLengths.InputLength + iopsLength;
                pipLengths.InputCount++;
            }

            if (outAddressObject != null)
            {
                pipLengths.OutputLength = pipLengths.OutputLength + GetLength(outAddressObject);
                // Output totals add the IOCS length instead of IOPS.
                pipLengths.OutputLength = pipLengths.OutputLength + iocsLength;
                pipLengths.OutputCount++;
            }
        }

        private static int GetLength(IPropertyContainer adr)
        {
            if (adr == null)
            {
                return 0;
            }

            // Divides by 8 and rounds up: 12 gives 2, 16 gives 2, 17 gives 3. A missing length
            // reads as 0.
            return (int)Math.Ceiling((double)(AddressDataExtension.GetLength(adr, 0) / 8f));
        }

        /// <summary>
        /// Chooses at most one input and one output address per module. It returns false only when
        /// the module has no addresses at all; otherwise true, even if both outputs are still null.
        /// </summary>
        private static bool GetAddressObjectsOfModule(ICoreObject module, out IPropertyContainer inAddressObj,
            out IPropertyContainer outAddressObj)
        {
            inAddressObj = null;
            outAddressObj = null;

            bool moreThanOne = false; // track, if more than one address range is added to a module

            var addresses = AddressUtility.GetAllAddresses(module);
            if (addresses == null || addresses.Count() == 0)
            {
                return false;
            }

            foreach (IPropertyContainer address in addresses)
            {
                // Addresses with a bit offset above 0 are ignored completely.
                if (AddressDataExtension.GetBitOffset(address, 0) > 0)
                {
                    continue; // avoid wrong sorting
                }
                var addressType = AddressDataExtension.GetIoType(address, null);
                // Plain Output and Input addresses fill their slot directly, a later one of the
                // same type replacing the earlier. Other types are ignored, and only TransferArea
                // goes on to the code below.
                switch (addressType)
                {
                    case Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues.IoType.Output:
                        outAddressObj = address;
                        continue;
                    case Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues.IoType.Input:
                        inAddressObj = address;
                        continue;
                    case Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues.IoType.TransferArea:
                        break;
                    default:
                        continue;
                }

                // The first transfer area fills whichever slot is still empty: after a plain
                // output it becomes the input, after a plain input it becomes the output.
                if ((inAddressObj != null || outAddressObj != null) && !moreThanOne)
                {
                    // is only one of these set, e.g. still in object but of type O
                    if (inAddressObj == null)
                    {
                        inAddressObj = address;
                    }
                    else
                    {
                        outAddressObj = address;
                    }
                }
                else if (inAddressObj == null)
                {
                    inAddressObj = address;
                }
                else
                {
                    // let's compare tags
                    int tag = AddressDataExtension.GetTag(inAddressObj, -1);
                    // Later transfer areas keep the lower tag as input. Example: tags 5 then 3
                    // give input 3 and output 5; tags 3 then 5 give the same result. A missing tag
                    // reads as -1.
                    if (AddressDataExtension.GetTag(address, -1) > tag)
                    {
                        outAddressObj = address;
                    }
                    else
                    {
                        outAddressObj = inAddressObj;
                        inAddressObj = address;
                    }
                }

                // Set only by transfer areas, so after the first one every further transfer area
                // goes through the tag comparison.
                moreThanOne = true;
            }
            return true;
        }

        private static bool ModuleIsEsObjectOnly(ICoreObject coreObject)
        {
            // The module counts as station-object-only when this bit is set in its device item
            // features.
            const long stationModuleFeature = 0x10000L;

            // A null object or a missing attribute set gives false, so the module is counted.
            if (coreObject == null)
            {
                return false;
            }
            Siemens.Welrator.HwConfiguration.Model.IDeviceItemData itemAttributes = coreObject.GetAttributeSet(typeof(Siemens.Welrator.HwConfiguration.Model.IDeviceItemData), false) as Siemens.Welrator.HwConfiguration.Model.IDeviceItemData;
            if (itemAttributes == null)
            {
                return false;
            }
            return (itemAttributes.DeviceItemFeatures & stationModuleFeature) == stationModuleFeature;
        }

        internal static bool GetIOXSRequired(IConfigObject deviceInterfaceSubmodule)
        {
            // AttributeAccessCode is reused to reduce allocations.
            AttributeAccessCode ac = new AttributeAccessCode();

            // A missing attribute reads as true, so the device alone can require status bytes.
            if (deviceInterfaceSubmodule.AttributeAccess.GetAnyAttribute<bool>("PnIoIOXSRequired", ac.GetNew(), true))
            {
                return true;
            }

            // False results only when both the device and its controller say false; with no
            // controller found, status bytes stay required.
            IConfigBase cpu = NavigationUtilities.GetControllerOfDevice(deviceInterfaceSubmodule);
            if (cpu == null)
            {
                return true;
            }

            return cpu.AttributeAccess.GetAnyAttribute<bool>("PnIoIOXSRequired", ac.GetNew(), true);
        }

        #region Helper classes

        /// <summary>
        /// Contains all length relevant attributes of a devices input and output rows.
        /// </summary>
        private class PipLengths
        {
            /// <summary>
            /// Gets or sets the length of the input.
            /// </summary>
            /// <value>The length of the input.</value>
            public int InputLength { get; set; }

            /// <summary>
            /// Gets or sets the length of the output.
            /// </summary>
            /// <value>The length of the output.</value>
            public int OutputLength { get; set; }

            /// <summary>
            /// Gets or sets the input count.
            /// </summary>
            /// <value>The input count.</value>
            public int InputCount { get; set; }

            /// <summary>
            /// Gets or sets the output count.
            /// </summary>
            /// <value>The output count.</value>
            public int OutputCount { get; set; }

            /// <summary>
            /// When true, AddFrameLengths adds no IOCS or IOPS bytes for the device currently being
            /// collected.
            /// </summary>
            public bool DiscardIOXS { get; set; }

            /// <summary>
            /// When true, GetAddressLengthOfDeviceItem reads each item's SharedIoAssignment to
            /// decide whether its lengths count.
            /// </summary>
            public bool SharedDeviceSupported { get; set; }
        }

        #endregion Helper classes
    }
}
