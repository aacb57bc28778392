using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet;
using Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces;
using System;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService
{
    internal class ToDoSynchronServiceProvider : IDlc, IToDoSynchronServiceProvider
    {
        /// <summary>
        ///     Name of the evvaza basics Dlc
        /// </summary>
        private const string m_EvvazaBasicsFacade = "Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade";

        //create service for DO, EPOS,
        Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces.IToDoDriveDataSetSynchronService<T> IToDoEPOSSynchronServiceProvider.GetServiceForDo<T>(ICoreObject submodule)
        {
            // When no head module is found, relevantDO is null and the factory hands back null.
            ICoreObject relevantDO = GetRelevantDO(submodule);

            return ToDoSyncServiceFactory.Factory?.GetDoDriveDataSetSynchronService<T>(relevantDO);
        }

        bool IToDoEPOSSynchronServiceProvider.IsResponsibleForDriveObject<T>(ICoreObject submodule)
        {
            // Delegates to the non-generic check, so T plays no part in the decision.
            if (this.IsResponsibleForDriveObject(submodule))
            {
                return true;
            }
            return false;
        }

        public bool IsResponsibleForDriveObject(ICoreObject driveObjectId)
        {
            // The check runs on the resolved head module, not on the passed object, so a submodule
            // counts as handled when its head module matches.
            ICoreObject relevantDriveObject = GetRelevantDO(driveObjectId);

            // Only V90 control-unit head modules whose subtype starts with "CyvetraV90.IM.CU" are
            // handled by this provider.
            if (relevantDriveObject != null && relevantDriveObject.IsTypeOf(typeof(MainNonProgrammableTargetData)))
            {
                // A missing ICoreAttributes set makes the pattern fail, so the method returns
                // false instead of throwing.
                if (relevantDriveObject.GetAttributeSet(typeof(ICoreAttributes)) is ICoreAttributes coreAttributes && coreAttributes.Subtype.StartsWith("CyvetraV90.IM.CU"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the corresponding coreObject which is required to instantiate the ISynchronService.
        /// In case of the DriveObject Submodule, the DriveObject itself needs to be returned.
        /// </summary>
        /// <param name="driveObjectSubmoduleId"></param>
        /// <returns></returns>
        private ICoreObject GetRelevantDO(ICoreObject driveObjectSubmoduleId)
        {
            // Null input short-circuits to null, so callers get null and no exception.
            if (driveObjectSubmoduleId != null)
            {
                return GetAssignedDriveObject(driveObjectSubmoduleId);
            }
            return null;
        }

        /// <summary>
        /// Get the asociated DriveObject 
        /// </summary>
        /// <param name="driveObjectSubmodule"></param>
        /// <returns></returns>
        private ICoreObject GetAssignedDriveObject(ICoreObject driveObjectSubmodule)
        {
            // The search goes on only when the submodule exposes a working context and the evvaza
            // basics facade DLC can be loaded.
            if (driveObjectSubmodule is IWorkingContextProvider workingContextProvider && workingContextProvider.WorkingContext.DlcManager.Load(m_EvvazaBasicsFacade, true) is HwConfiguration.Basics.Basics.IEvvazaBasicsFacade)
            {
                Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.ICoreObjectService coreObjectService = TiaServiceFactory.Instance.GetService<V90.TiaAdapterService.PE.ICoreObjectService>(driveObjectSubmodule);

                // The starting submodule must carry device item data; without it null is returned
                // and no upward search happens.
                IDeviceItemDataService deviceItemDataService = coreObjectService.GetAttributeSet<IDeviceItemDataService>(false);
                if (deviceItemDataService != null)
                {
                    return FindHeadModule(coreObjectService);
                }
            }
            return null;
        }

        private ICoreObject FindHeadModule(V90.TiaAdapterService.PE.ICoreObjectService remoteTelegramCoreObject)
        {
            var coreObjetcService = remoteTelegramCoreObject;
            // The starting object is tested first; the loop then climbs one parent at a time until
            // the PN_IE_SUPPORTED flag is found.
            while (!CheckDeviceItemType(coreObjetcService, DeviceItemTypes.PN_IE_SUPPORTED))
            {
                try
                {
                    // If GetParent returns null, the next CheckDeviceItemType returns false and
                    // the following GetParent call on null throws. That exception is caught below,
                    // so reaching the top of the tree without a match ends in null.
                    coreObjetcService = coreObjetcService.GetParent();
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }
            return coreObjetcService.CoreObject;
        }

        private static bool CheckDeviceItemType(Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.ICoreObjectService coreObjectService, DeviceItemTypes typesToCheck)
        {
            if (coreObjectService == null)
            {
                return false;
            }
            var deviceItemData = coreObjectService.GetAttributeSet<IDeviceItemDataService>(false);
            // With no attribute set, the type stays at zero and fails every flag test.
            long deviceItemType = 0;
            if (deviceItemData != null)
            {
                deviceItemType = deviceItemData.DeviceItemType;
            }
            // True when any bit of typesToCheck is set in the item type; for example, type 0b0110
            // against flag 0b0100 gives 0b0100, which is non-zero, so the result is true.
            return (deviceItemType & (long)typesToCheck) != 0;
        }

        public IToDoDriveDataSetSynchronService GetServiceForDo(ICoreObject driveObjectSubmoduleId)
        {
            ICoreObject relevantDO = GetRelevantDO(driveObjectSubmoduleId);

            // The factory returns the IToDoParameterNotification view; the as cast yields null
            // when the cached service does not implement IToDoDriveDataSetSynchronService.
            return ToDoSyncServiceFactory.Factory?.GetDoDriveDataSetSynchronService(relevantDO) as IToDoDriveDataSetSynchronService;
        }

        #region IDlc Members

        /// <summary>
        /// Working context for this DLC
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// Returns this same instance, not a copy, so each clone overwrites the one stored working
        /// context.
        /// </summary>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return this;
        }

        /// <summary>
        /// Attach always reports success and only stores the context.
        /// </summary>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return true;
        }

        void IDlc.Detach()
        {

        }

        void IDlc.PreDetach()
        {

        }

        /// <summary>
        /// Unloading is always reported as permitted.
        /// </summary>
        public PreDetachResults CanUnload => PreDetachResults.OKToUnload;

        void IDlc.PostAttach()
        {

        }

        /// <summary>
        /// Stays null until Attach or Clone has run.
        /// </summary>
        public IWorkingContext WorkingContext => m_WorkingContext;

        /// <summary>
        /// Name of the class (needed by the DLC-Editor)
        /// </summary>
        public string ClassName => GetType().FullName;

        #endregion
    }
}
