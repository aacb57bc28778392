/*
 * Adapts an FC2 configuration object to IFC2ServiceProvider and wires up the objects that react to
 * parameter changes. InitAcf must run first. It stores the config object and working context. It
 * then builds a telegram selector and a unit-conversion calculator over the offline drive data and
 * registers both for change notifications. DriveData, OfflineDriveData and AccessOnlineSymbolData
 * build new objects on every read. EvvazaBasicsFacade and OnlineService are loaded from the DLC
 * manager each time. GetOnlineFacade creates a new facade on each call and keeps the latest one,
 * which OnlineAccess reads.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation.ParameterUnitConversion;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.ModelLayer.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.TelegramSelection;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Helper.Constants;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Acf
{
    [Acf("AcfFC2", 17, 0, 0, 0)]
    class AcfFC2: AcfBase, IFC2ServiceProvider
    {
        /// <summary>
        /// Assigned only in GetOnlineFacade, so OnlineAccess needs that method to have run first.
        /// </summary>
        private IFC2OnlineFacade m_OnlineFacade;
        /// <summary>
        /// Stays with this instance for its lifetime; nothing else in this class reads it or the
        /// converter after InitAcf.
        /// </summary>
        private IFC2TelegramSelector m_TLGUpdater;
        private IUnitConversion m_UnitConverter;

        public AcfFC2(IAcfInfo acfInfo) : base(acfInfo)
        {
        }

        public IConfigBase ConfigObject { get; set; }

        public IWorkingContext WorkingContext { get; set; }

        public IEvvazaBasicsFacade EvvazaBasicsFacade
        {
            // Loaded through the DLC manager on every access, so WorkingContext must be set by
            // InitAcf first; the result is null if the loaded service is not an IEvvazaBasicsFacade.
            get { return WorkingContext.DlcManager.Load(StringConstants.EvvazaBasicsFacade) as IEvvazaBasicsFacade; }

        }

        /// <summary>
        /// Forwards to OfflineDriveData, so each read makes a separate FC2DriveData over the same
        /// offline object. For example, InitAcf reads it twice and gets two instances.
        /// </summary>
        public IFC2DriveData DriveData {get { return OfflineDriveData; }}

        public IFC2DriveData OfflineDriveData
        {
            get
            {
                var offlineObject = EvvazaBasicsFacade.GetConfigObject(OfflineObject) ;
                // A new factory is created per read and is owned by the FC2DriveData built below.
                IFC2DriveDataFactory factory = new FC2DriveDataFactory();
                return new ModelLayer.Implementation.FC2DriveData(offlineObject , factory);
            }
        }

        /// <summary>
        /// Needs ConfigObject, which InitAcf sets.
        /// </summary>
        internal Automation.ObjectFrame.ICoreObject OfflineObject
        {
            get { return ConfigObject.CoreObject;}
        }
        


        internal IOnlineService OnlineService
        {
            // Resolved on each access like EvvazaBasicsFacade and null if the service does not
            // implement IOnlineService.
            get { return WorkingContext.DlcManager.Load(StringConstants.OnlineServiceId) as IOnlineService; }
        }

        internal IFC2OnlineConnectionService OnlineAccess { get { return m_OnlineFacade.OnlineConnection; }}

        public IAccessOnlineSymbolData AccessOnlineSymbolData
        {
            get
            {
                // GetOnlineFacade is an explicit interface implementation, so this object must be
                // passed as IFC2ServiceProvider for the receiver to reach it.
                IFC2ServiceProvider ifc2ServiceProvider = this;
                return new AccessOnlineSymbolData(WorkingContext, OfflineObject, ifc2ServiceProvider);

            }
        }

        public override void InitAcf(IAcfManager mgr)
        {
            if (mgr == null)
            {
                throw new ArgumentNullException(nameof(mgr));
            }

            // The order matters: WorkingContext is read from ConfigObject. DriveData and
            // OnlineService in the later steps need both values.
            ConfigObject = mgr.ConfigObject;

            WorkingContext = ConfigObject.EvvazaBasicsFacade.WorkingContext;

            // One parameter setter is shared by the telegram selector and the unit converter.
            ISetParameterValue parameterValue = new SetParameterValue(ConfigObject);

            m_TLGUpdater = new FC2TelegramSelection(DriveData , parameterValue, OnlineService);
            // Registration follows construction, so changes start being handled only once the
            // selector is complete.
            m_TLGUpdater.RegisterTelegramChange();

            m_UnitConverter = new UnitConversionCalculator(DriveData, parameterValue);
            m_UnitConverter.RegisterUnitGroupValueChange();
        }

        IFC2OnlineFacade IFC2ServiceProvider.GetOnlineFacade(OnlineFacadeDataTransferObject dto)
        {
            // A null dto falls back to one built from this object's state. Its two drive-data
            // slots get two distinct DriveData instances, and its last argument is null.
            if (dto == null)
            {
                dto = new OnlineFacadeDataTransferObject(WorkingContext, ConfigObject.CoreObject, DriveData, DriveData, null);
            }
            // Each call replaces the stored facade, so OnlineAccess always follows the most recent
            // one.
            m_OnlineFacade = new FC2OnlineFacade(dto);
            return m_OnlineFacade;
        }
    }
}
