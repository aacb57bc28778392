using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.ProgressService;
using Siemens.Automation.FrameApplication;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.BackupRestore;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.Services
{
    /// <summary>
    /// One entry point for the config object, drive data, services and synchronizer that the UI
    /// uses.
    /// </summary>
    internal interface IConfigServiceFacade
    {
        IAccessOnlineSymbolData AccessOnlineSymbolData { get; }

        IEditorFrame ActiveEditor { get; }

        IConfigBase ConfigObject { get; }



        IDomainVariantFactory DomainVariantFactory { get; }


        IFC2DriveData DriveData { get; }

        /// <summary>
        /// Online or offline state, which decides whether device values are available.
        /// </summary>
        bool IsOnline { get; }


        /// <summary>
        /// Backup and restore support that belongs to this configuration.
        /// </summary>
        ILoadDataSupport LoadSupport { get; }

        INotificationProviderFactory NotificationProviderFactory { get; }


        IProgressService ProgressService { get; }

        IFC2ServiceProvider ServiceProvider { get; }

        /// <summary>
        /// Used to marshal calls onto the UI thread.
        /// </summary>
        ISynchronizeInvoke Synchronizer { get; }

        IWorkingContext WorkingContext { get; }

        #region operational methods

        /// <summary>
        /// Creates a progress box for the current configuration.
        /// </summary>
        IProgress BeginProgressService();

        /// <summary>
        /// Creates progress parameters for progress service.
        /// </summary>
        /// <param name="caption">Caption text.</param>
        /// <param name="text">Stop action text.</param>
        void CreateProgressParameters(MultilingualText caption, MultilingualText text);

        /// <summary>
        /// Sets the value by SymbolicWriteService.
        /// </summary>
        /// <param name="parameterVariableVariant">parameter variable variant.</param>
        /// <param name="newValue">new value.</param>
        /// <returns>true when value change success otherwise false.</returns>
        bool SetVariant(IVariableVariant parameterVariableVariant, object newValue);

        /// <summary>
        /// Update UI based on DriveParameter changes done by user.
        /// </summary>
        /// <param name="cswVariants">deviceWriteRequests.</param>
        void SynchronizeVariant(IList<IDomainVariant> cswVariants);

        /// <summary>
        /// Update UI based on parameter changes done by user.
        /// </summary>
        /// <param name="parameterVariableVariant">The parameterVariableVariant.</param>
        void SynchronizeVariant(IVariableVariant parameterVariableVariant);

        /// <summary>
        /// Refreshes the memory card status and returns whether it succeeded.
        /// </summary>
        bool UpdateMemoryCardStatus();

        #endregion
    }
}
