/*
 * Works out the isochronous input and output time windows (Ti/To) of an IO device interface
 * submodule from its submodules and the master's send clock, and writes them back as attributes.
 * InitAcf registers two named methods on the config object's BaseActions, and PrepareRemove
 * unregisters the same names. The IODeviceCalculateTiTo callback collects one window and one IO
 * base per submodule. It intersects the windows, aligned to the least common multiple of all
 * bases, and writes the results inside one transaction unless a transaction is already active. It
 * then raises the master's send clock factor if the drive interface's PnIoSuppSCF3 is larger.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Basics.Acf;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf;
using System.Linq;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.Acf
{
    [Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Acf("AcfGaNDriveIODeviceIsochron", 14, 0, 0, 0)]
    public sealed class AcfGaNDriveIODeviceIsochron : Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Basics.Acf.AcfBase
    {
        #region Fields 

        /// <summary>
        /// Window of one isochronous submodule; the calculation keeps one per isochronous submodule
        /// and intersects them into a single window for the whole device.
        /// </summary>
        private class TiToBoundaries
        {
            public int TiMin;
            public int ToMin;
            public int TiMax;
            public int ToMax;
        }

        private const float PnTimeBase = 0.03125f;

        private const long DeviceItemTypeIsAI = 2;
        private const long DeviceItemTypeIODeviceInterfaceSubmodule = 4;

        /// <summary>
        /// Backing field of PnIsoToValid; IODeviceCalculateTiTo reads the PnIsoToValid attribute
        /// into a local and does not use this field.
        /// </summary>
        private uint m_pnIsoToValid;

        /// <summary>
        /// Read from the ClockSyncTiToCalcModeInternal attribute, with AutomaticMinimum as the
        /// default; in this class only Manual changes the behaviour, because it stops PnIsoTi and
        /// PnIsoTo being overwritten.
        /// </summary>
        private enum PnIsoTiToCalcMode
        {
            FromOB = 0,
            AutomaticMinimum = 1,
            Manual = 2
        }
        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Value for device-internal isochronous cycles
        /// </summary>
        public uint PnIsoToValid
        {
            get { return m_pnIsoToValid; }
            set { m_pnIsoToValid = value; }
        }
        #endregion Public Properties

        #region Constructors

        public AcfGaNDriveIODeviceIsochron(IAcfInfo acfInfo)
            : base(acfInfo)
        {
        }
        #endregion Constructors

        #region IAcf Members

        /// <summary>
        /// Initializes the acf, registers the methods, which can be called by other components
        /// </summary>
        /// <param name="mgr">
        /// <see cref="IAcfManager"/> of this Acf
        /// </param>
        public override void InitAcf(IAcfManager mgr)
        {
            base.InitAcf(mgr);

            // Other components call these by name through BaseActions; the names must match the
            // ones PrepareRemove unregisters.
            mgr.BaseActions.RegisterMethod("IODeviceCalculateTiTo", new MethodCallback(GenericMethod_CalculateTiTo));
            mgr.BaseActions.RegisterMethod("IOSystemConnectionChanged", new MethodCallback(GenericMethod_IOSystemConnectionChanged));
        }

        /// <summary>
        /// Called before the ACF is removed
        /// </summary>
        public override void PrepareRemove()
        {
            // Unregisters the same two names InitAcf registered, before the base class does its
            // own cleanup.
            IBaseActions actions = AcfManager.ConfigObject.BaseActions;
            actions.UnregisterMethod("IODeviceCalculateTiTo");
            actions.UnregisterMethod("IOSystemConnectionChanged");
            base.PrepareRemove();
        }

        #endregion IAcf Members

        #region private Funktionen

        private void GenericMethod_IOSystemConnectionChanged(IMethodData data)
        {
            // Only a State argument that is present and equal to 0 starts the lookup; any other
            // value leaves the method without effect.
            if ((data.Arguments["State"] != null) && ((int)data.Arguments["State"] == 0))
            {
                // Both lookups go through the LinkNavigator; the code that follows uses their
                // results only when each returns exactly one object.
                IConfigObjectCollection thisIoDeviceConnectorColl = ((IConfigObject)data.ConfigObject).LinkAccess.GetObjects("LinkNavigator", "GetIODeviceConnector");
                IConfigObjectCollection masterCollection = ((IConfigObject)data.ConfigObject).LinkAccess.GetObjects("LinkNavigator", "GetMaster");
                IConfigBase masterInterfaceSub = null;
                IConfigBase masterSubsystem = null;
                // There is one master connector to this master inteface submodule
                if (thisIoDeviceConnectorColl.Count == 1)
                {
                    masterInterfaceSub = thisIoDeviceConnectorColl[0];
                }
                // There is one master to this master inteface submodule
                if (masterCollection.Count == 1)
                {
                    masterSubsystem = masterCollection[0];
                }

                if (masterInterfaceSub != null && masterSubsystem != null)
                {
                    IConfigBase masterMasterSystem = masterSubsystem.LinkAccess.GetLinkedObject("Parent");
                    if (masterMasterSystem != null)
                    {
                        AttributeAccessCode _ac = new AttributeAccessCode();
                        // Each child of the enumerated attribute stands for one supported sync
                        // protocol, and the child's name holds the protocol value.
                        ICompositeAttribute supportedProtocols = masterMasterSystem.AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:PnIrtSupportedSyncProtocols/Enumerated",_ac);
                        bool pnIrtSupportsIsochronous = false;
                        if (_ac.IsOkay)
                        {
                            foreach (ICompositeAttribute child in supportedProtocols.Children)
                            {
                                // 2: XDD value isochronous
                                if (child.Name == "2")
                                {
                                    pnIrtSupportsIsochronous = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the master interface submodule from the call arguments and returns the outcome in
        /// ReturnValue, where false means the calculation threw.
        /// </summary>
        private void GenericMethod_CalculateTiTo(IMethodData data)
        {
            bool result = IODeviceCalculateTiTo((IConfigObject)data.Arguments["MasterInterfaceSubmodule"]);
            data.ReturnValue = result;
        }
        
        private bool IODeviceCalculateTiTo(IConfigObject masterInterfaceSubmodule)
        {
            try
            {
                IConfigBase ioDeviceInterfaceSubmodule = AcfManager.ConfigObject;
                AttributeAccessCode ac = new AttributeAccessCode();
                // With no PnIsochron on the device interface nothing is calculated or written, yet
                // the method still returns true.
                if (ioDeviceInterfaceSubmodule != null &&
                    ioDeviceInterfaceSubmodule.AttributeAccess.GetAnyAttribute<bool>("PnIsochron", ac.GetNew(), false))
                {
                    IConfigBase masterInterfaceSubmoduleConfigObj = masterInterfaceSubmodule == null ? null : masterInterfaceSubmodule.ConfigObject;
                    long pnIoSendCF = 0;
                    if (masterInterfaceSubmoduleConfigObj != null)
                    {
                        // Converts the master's send clock factor into the same scale as the
                        // submodule times; e.g. a factor of 32 gives 32 × 0.03125 × 1000000 =
                        // 1000000. It stays 0 with no master, which makes every TiMax and ToMax 0.
                        pnIoSendCF = (long)(masterInterfaceSubmoduleConfigObj.AttributeAccess.GetAnyAttribute<long>("PnIoSendClockFactor", ac.GetNew(), 0) * PnTimeBase * 1000000);
                    }
                    // The items scanned are the DeviceItems of the object two parent levels above
                    // the interface submodule, so siblings of its parent are included.
                    IConfigObjectCollection deviceItemCol =
                        ioDeviceInterfaceSubmodule.LinkAccess.ParentObject.LinkAccess.ParentObject.LinkAccess.GetLinkedObjects((int)DeviceItemData.DeviceItems);
                    long devtype;
                    List<TiToBoundaries> boundaries = new List<TiToBoundaries>();
                    List<int> IoBases = new List<int>();
                    TiToBoundaries tiToBount = null;
                    int pnIsoToValid = 0;
                    PnIsoTiToCalcMode tiToCalculationMode = (PnIsoTiToCalcMode)ioDeviceInterfaceSubmodule.AttributeAccess.GetAnyAttribute<byte>("ClockSyncTiToCalcModeInternal", ac.GetNew(), (byte)PnIsoTiToCalcMode.AutomaticMinimum);

                    foreach (IConfigObject deviceItem in deviceItemCol)
                    {
                        // DeviceItemType is tested as bit flags, so one item can match on both the
                        // value 2 and the value 4.
                        devtype = deviceItem.AttributeAccess.GetAnyAttribute<long>("DeviceItemType", ac.GetNew(), 0);
                        if (devtype != 0)
                        {
                            // AI Finterface slot or IODevice interface 
                            if ((devtype & DeviceItemTypeIsAI) == DeviceItemTypeIsAI ||
                               (devtype & DeviceItemTypeIODeviceInterfaceSubmodule) == DeviceItemTypeIODeviceInterfaceSubmodule)
                            {
                                // get all linked modules (AI finterface slot) 
                                IConfigObjectCollection deviceItemSubModuleCol = deviceItem.LinkAccess.GetLinkedObjects((int)DeviceItemData.DeviceItems);
                                if ((devtype & DeviceItemTypeIODeviceInterfaceSubmodule) == DeviceItemTypeIODeviceInterfaceSubmodule)
                                {
                                    // The interface item is added to its own child collection so
                                    // that its own isochronous attributes also produce a window
                                    // and an IO base.
                                    deviceItemSubModuleCol.Add(deviceItem);
                                }
                                if (deviceItemSubModuleCol.Count > 0)
                                {
                                    foreach (IConfigObject subModule in deviceItemSubModuleCol)
                                    {
                                        if (subModule.AttributeAccess.GetAnyAttribute<bool>("PnIsochron", ac.GetNew(), false))
                                        {
                                            // The IO base defaults to 1, and every time read after
                                            // it is multiplied by it.
                                            int ioBaseValue = (int)subModule.AttributeAccess.GetAnyAttribute<uint>("PnIsoT_IO_BASE", ac.GetNew(), 1);
                                            tiToBount = new TiToBoundaries();
                                            tiToBount.TiMin = (int)subModule.AttributeAccess.GetAnyAttribute<uint>("PnIsoT_IO_InputMin", ac.GetNew(), 0) * ioBaseValue;
                                            int pnIoSendCFInt = (int)pnIoSendCF;
                                            // The base joins IoBases only when ac reports success,
                                            // and duplicates are skipped, so each base counts once
                                            // in the common multiple.
                                            if (ac.IsOkay)
                                            {
                                                if (!IoBases.Contains(ioBaseValue))
                                                {
                                                    IoBases.Add(ioBaseValue);
                                                }
                                            }
                                            // The send clock is rounded down to a multiple of the
                                            // base: with 1000000 and a base of 300000, floor(3.33)
                                            // = 3 gives 900000.
                                            tiToBount.TiMax = (int)Math.Floor((decimal)(pnIoSendCFInt) / ioBaseValue) * ioBaseValue;
                                            // Comes from the device interface, not the submodule,
                                            // so each pass reads the same value; it stays 0 if no
                                            // submodule is isochronous and is written later as
                                            // PnIsoT_IO_OutputValid.
                                            pnIsoToValid = (int)ioDeviceInterfaceSubmodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoToValid", ac.GetNew(), 0);
                                            int _tomin = (int)subModule.AttributeAccess.GetAnyAttribute<uint>("PnIsoT_IO_OutputMin", ac.GetNew(), 0) * ioBaseValue;
                                            // The minimum output time plus the valid time is
                                            // rounded up to the base: with a valid time of 10000,
                                            // an output minimum of 2 and a base of 125000,
                                            // ceil(260000 / 125000) = 3 gives 375000.
                                            tiToBount.ToMin = (int)Math.Ceiling(((decimal)(pnIsoToValid + _tomin) / ioBaseValue)) * ioBaseValue;
                                            tiToBount.ToMax = tiToBount.TiMax;
                                            boundaries.Add(tiToBount);
                                        }
                                        else
                                        {
                                            // Non-isochronous submodules add no window; they only
                                            // add their IO base to the common multiple.
                                            int ioBaseValue = (int)subModule.AttributeAccess.GetAnyAttribute<uint>("PnIsoT_IO_BASE", ac.GetNew(), 1);
                                            tiToBount = new TiToBoundaries();
                                            tiToBount.TiMin = (int)subModule.AttributeAccess.GetAnyAttribute<uint>("PnIsoT_IO_InputMin", ac.GetNew(), 0) * ioBaseValue;
                                            if (ac.IsOkay)
                                            {
                                                if (!IoBases.Contains(ioBaseValue))
                                                {
                                                    IoBases.Add(ioBaseValue);
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The common base starts at 1 when no base was recorded. getLCMM empties
                    // IoBases as it works, and the list is not read afterwards.
                    int devkgv = 1;
                    if (IoBases.Count > 0)
                    {
                        devkgv = getLCMM(IoBases);
                    }

                    TiToBoundaries lktp = new TiToBoundaries();
                    if (boundaries.Count > 0)
                    {
                        // The device window is the intersection of the submodule windows: the
                        // largest minimum and the smallest maximum, the minimums rounded up and the
                        // maximums down to the common base, so the window stays inside every
                        // submodule's. With no isochronous submodules all four values stay 0.
                        lktp.TiMin = (int)Math.Ceiling((decimal)boundaries.Max(a => a.TiMin) / devkgv) * devkgv;
                        lktp.TiMax = (int)Math.Floor((decimal)boundaries.Min(a => a.TiMax) / devkgv) * devkgv;
                        lktp.ToMin = (int)Math.Ceiling((decimal)boundaries.Max(a => a.ToMin) / devkgv) * devkgv;
                        lktp.ToMax = (int)Math.Floor((decimal)boundaries.Min(a => a.ToMax) / devkgv) * devkgv;
                    }

                    // A transaction is opened here only if none is active, and only that one is
                    // committed below; an exception skips the commit.
                    Siemens.Automation.CommonServices.Transactions.ITransactionManager trans = ioDeviceInterfaceSubmodule.CoreObject.Persistence as Siemens.Automation.CommonServices.Transactions.ITransactionManager;
                    Transaction ta = null;
                    if (!trans.IsTransactionActive)
                        // Make this within one transaction
                        ta = ioDeviceInterfaceSubmodule.CoreObject.Persistence.BeginTransaction();

                    if (tiToCalculationMode != PnIsoTiToCalcMode.Manual)
                    {
                        // Only override the values if a change is needed.
                        // Changing the values in every compile cycle would cause a configuration loop in case of incorrect TiTo params.
                        if (ioDeviceInterfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoTiInternal", ac.GetNew(), 0) != lktp.TiMin)
                        {
                            ioDeviceInterfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoTi", lktp.TiMin);
                        }

                        if (ioDeviceInterfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoToInternal", ac.GetNew(), 0) != lktp.ToMin)
                        {
                            ioDeviceInterfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoTo", lktp.ToMin);
                        }
                    }

                    // The calculated limits are written in every mode, Manual included, with the
                    // maximums going to the Ranges attributes.
                    ioDeviceInterfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoTiMinCalculated", (long)lktp.TiMin);
                    ioDeviceInterfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoToMinCalculated", (long)lktp.ToMin);
                    ioDeviceInterfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoTiRanges", (long)lktp.TiMax);
                    ioDeviceInterfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoToRanges", (long)lktp.ToMax);

                    // The input valid time is always written as 0, and the device-wide IO base as
                    // the common multiple.
                    ioDeviceInterfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoT_IO_InputValid", 0);
                    ioDeviceInterfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoT_IO_OutputValid", pnIsoToValid);
                    ioDeviceInterfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoT_IO_BASE", devkgv);

                    // Runs after the device attributes are set and inside the same transaction, so
                    // the master's new send clock factor is committed along with them.
                    SetCycleOfMaster(ioDeviceInterfaceSubmodule, masterInterfaceSubmoduleConfigObj);
                    if (ta != null)
                        ta.Commit();
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception during the calculation becomes a false result for the caller.
                return false;
            }
           
        }

        /// <summary>
        /// Does nothing without a master, or when PnIoSuppSCF3 cannot be read. Otherwise, if the
        /// two factors differ, the master gets the larger one: supported 8 and master 4 sets 8,
        /// while supported 2 and master 4 rewrites 4.
        /// </summary>
        private void SetCycleOfMaster(IConfigBase driveInterface, IConfigBase MasterInterFace)
        {
            AttributeAccessCode ac = new AttributeAccessCode();
            if (MasterInterFace == null)
                return;
            long pnIoSuppSCF3 = driveInterface.AttributeAccess.GetAnyAttribute<int>("PnIoSuppSCF3", ac, 0);
            if (ac.IsOkay)
            {
                long devSCF = MasterInterFace.AttributeAccess.GetAnyAttribute<long>("PnIoSendClockFactor", ac, 0);
                if (devSCF != pnIoSuppSCF3)
                {
                    ac = MasterInterFace.AttributeAccess.SetAnyAttribute<long>("PnIoSendClockFactor", Math.Max(pnIoSuppSCF3, devSCF));
                }
            }
        }

        /// <summary>
        /// Greatest common divisor by repeated subtraction, which expects both arguments to be
        /// positive; for (4, 6) the pairs go 4,2 then 2,2, returning 2.
        /// </summary>
        static int getGCD(int num1, int num2)
        {
            while (num1 != num2)
            {
                if (num1 > num2)
                    num1 -= num2;
                if (num2 > num1)
                    num2 -= num1;
            }
            return num1;
        }

        /// <summary>
        /// Least common multiple as product divided by GCD: 4 × 6 / 2 = 12.
        /// </summary>
        static int getLCM(int num1, int num2)
        {
            return ((num1 * num2) / getGCD(num1, num2));
        }

        /// <summary>
        /// Recursive LCM over a list that removes the head at each level, so the caller's list is
        /// consumed; [4, 6] gives getLCM(4, 6) = 12. An empty list returns -1, which the caller
        /// avoids by checking the count first.
        /// </summary>
        static int getLCMM(List<int> numbers)
        {
            if (numbers.Count > 1)
            {
                int a = numbers[0];
                numbers.RemoveAt(0);
                return getLCM(a, getLCMM(numbers));
            }
            else if (numbers.Count == 1)
            {
                return numbers[0];
            }
            return -1;

        }
        #endregion private Funktionen
    }
}
