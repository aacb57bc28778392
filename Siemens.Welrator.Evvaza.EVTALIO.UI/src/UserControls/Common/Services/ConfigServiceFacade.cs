using System;
using System.Collections.Generic;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.ProgressService;
using Siemens.Automation.FrameApplication;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.BackupRestore;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.BackupRestore;
using Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices.Notification;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Online.Model;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.Services
{
   /// <summary>
   /// Facade over the services a configuration view needs for one drive object; most members are
   /// resolved lazily on first access and then cached in the backing fields below.
   /// </summary>
   internal class ConfigServiceFacade : IConfigServiceFacade
   {
      private IDomainVariantFactory m_DomainVariantFactory;

      /// <summary>
      /// Synchronizer component.
      /// </summary>
      private ISynchronizeInvoke m_Synchronizer;

      /// <summary>
      /// NotificationProviderFactory component.
      /// </summary>
      private INotificationProviderFactory m_NotificationProviderFactory;

      /// <summary>
      /// FC2 drive data member that is actually used.
      /// </summary>
      private IFC2DriveData m_Fc2DriveData;

      /// <summary>
      /// Access online symbol data member that is actually used.
      /// </summary>
      private IAccessOnlineSymbolData m_AccessOnlineSymbolData;

      /// <summary>
      /// Initializes a new instance of the ConfigServiceFacade class.
      /// </summary>
      /// <param name="configObject">
      /// The config object.
      /// </param>
      /// <param name="workingContext">
      /// The working context.
      /// </param>
      public ConfigServiceFacade(IConfigBase configObject, IWorkingContext workingContext)
      {
         // The constructor already touches AccessOnlineSymbolData, so the config object's service
         // provider must be resolvable at construction time, not just on first use.
         ConfigObject = configObject;
         WorkingContext = workingContext;
         // Gives the online symbol access the view's working context before any read or write goes
         // through it.
         AccessOnlineSymbolData.ViewWorkingContext = workingContext;
      }

      /// <summary>
      /// Gets the config object.
      /// </summary>
      /// <value>
      /// The config object.
      /// </value>
      public IConfigBase ConfigObject { get; }

      /// <summary>
      /// Gets the working context.
      /// </summary>
      /// <value>
      /// The working context.
      /// </value>
      public IWorkingContext WorkingContext { get; }

      public IEditorFrame ActiveEditor
      {
         get
         {
            // The active editor service is loaded once on first access; later calls reuse the
            // cached instance.
            if (m_ActiveEditorService == null)
            {
               m_ActiveEditorService = (IActiveEditorService)WorkingContext.DlcManager.Load("Siemens.Automation.FrameApplication.ActiveEditorService");
            }

            return m_ActiveEditorService.ActiveEditor;
         }
      }

      /// <summary>
      /// Gets the drive data.
      /// </summary>
      /// <value>
      /// The drive data.
      /// </value>
      public IFC2DriveData DriveData => m_Fc2DriveData ?? (m_Fc2DriveData = ServiceProvider.DriveData);

      /// <summary>
      /// Gets the online symbol data access.
      /// </summary>
      /// <value>
      /// The online symbol data access.
      /// </value>
      public IAccessOnlineSymbolData AccessOnlineSymbolData => m_AccessOnlineSymbolData ?? (m_AccessOnlineSymbolData = ServiceProvider.AccessOnlineSymbolData);

      /// <summary>
      /// Not cached: every access asks the ACF manager again, and the cast requires ConfigObject to
      /// also implement IConfigObject.
      /// </summary>
      public IFC2ServiceProvider ServiceProvider => (IFC2ServiceProvider)((IConfigObject)ConfigObject).AcfManager.GetSingleAcfByInterface(typeof(IFC2ServiceProvider));

      /// <summary>
      /// Gets a value indicating whether is online device.
      /// </summary>
      /// <value>
      /// The is online.
      /// </value>
      public bool IsOnline => ConfigObject.CoreObject.IsTypeOf(typeof(MainNonProgrammableOnlineTargetData));

      /// <summary>
      /// Gets the domain variant factory.
      /// </summary>
      /// <value>
      /// The domain variant factory.
      /// </value>
      public IDomainVariantFactory DomainVariantFactory => m_DomainVariantFactory ?? (m_DomainVariantFactory = new DomainVariantFactory(DriveData.GetMddAccessFactory()));

      /// <summary>
      /// Gets the synchronizer component.
      /// </summary>
      /// <value>
      /// Returns ISynchronizeInvoke.
      /// </value>
      public ISynchronizeInvoke Synchronizer => m_Synchronizer ?? (m_Synchronizer = WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true) as ISynchronizeInvoke);

      /// <summary>
      /// Gets the notification provider factory.
      /// </summary>
      /// <value>
      /// Returns INotificationProviderFactory.
      /// </value>
      public INotificationProviderFactory NotificationProviderFactory => m_NotificationProviderFactory ?? (m_NotificationProviderFactory = new NotificationProviderFactory(Synchronizer, DriveData.GetNotificationService()));

      /// <summary>
      /// Gets the progress service.
      /// </summary>
      /// <value>
      /// Returns IProgressService.
      /// </value>
      public IProgressService ProgressService => m_ProgressService ?? (m_ProgressService = ProgressServiceAccess.GetFromWorkingContext(WorkingContext));

      /// <summary>
      /// Gets the load support.
      /// </summary>
      /// <value>
      /// Returns ILoadDataSupport.
      /// </value>
      public ILoadDataSupport LoadSupport => m_LoadDataSupport ?? (m_LoadDataSupport = LoadDataSupport.Instance);

      /// <summary>
      /// Helper method which synchronize values in variant.
      /// </summary>
      /// <param name="parameterVariableVariant">
      /// The parameter variable variant.
      /// </param>
      public void SynchronizeVariant(IVariableVariant parameterVariableVariant)
      {
         // Offline objects are left untouched, so the variant keeps whatever value it already had.
         if (IsOnline)
         {
            var value = AccessOnlineSymbolData.ReadSymbolValue(parameterVariableVariant.Name);
            // A null read leaves the previous value in place instead of clearing it.
            if (value != null)
            {
               parameterVariableVariant.SetValue(value);
            }
         }
      }

      /// <summary>
      /// Helper method which synchronize values of the given domain variants.
      /// </summary>
      /// <param name="cswVariants">
      /// The csw variants.
      /// </param>
      public void SynchronizeVariant(IList<IDomainVariant> cswVariants)
      {
         // Each element is cast with "as", so an element that is not an IVariableVariant is
         // skipped.
         if (IsOnline)
         {
            foreach (var variant in cswVariants)
            {
               var variableVariant = variant as IVariableVariant;
               if (variableVariant != null)
               {
                  SynchronizeVariant(variableVariant);
               }
            }
         }
      }

      /// <summary>
      /// The set value.
      /// </summary>
      /// <param name="parameterVariableVariant">
      /// Parameter variable.
      /// </param>
      /// <param name="newValue">
      /// New value.
      /// </param>
      /// <returns>
      /// Result.
      /// </returns>
      public virtual bool SetVariant(IVariableVariant parameterVariableVariant, object newValue)
      {
         var returnValue = false;
         // Writes only happen online; offline this always returns false without touching the
         // variant.
         if (IsOnline)
         {
            returnValue = AccessOnlineSymbolData.WriteSymbolValue(parameterVariableVariant.Name, newValue);
         }

         return returnValue;
      }

      /// <summary>
      /// Must run before BeginProgressService, which passes the stored parameters on unchanged; the
      /// progress is a fixed 100-step, non-cancelable bar.
      /// </summary>
      public void CreateProgressParameters(MultilingualText caption, MultilingualText text)
      {
         m_BeginProgressParams = new BeginProgressParameters
         {
            Cancelable = false,
            Caption = caption,
            Steps = 100,
            ProgressType = ProgressType.Progress,
            Text = text
         };
      }

      public IProgress BeginProgressService()
      {
         return ProgressService.BeginProgress(m_BeginProgressParams);
      }

      /// <summary>
      /// Returns false only when parameter P9400 reads exactly "0"; a missing variable or any other
      /// value counts as true.
      /// </summary>
      public bool UpdateMemoryCardStatus()
      {
         bool returnValue = true;
         var memoryCardInfo = DomainVariantFactory.GetVariable(m_ParamP9400) as IVariableVariant;
         // Refreshes the variable from the device first when online, so the check uses the live
         // value rather than the stored one.
         if (memoryCardInfo != null)
         {
            SynchronizeVariant(memoryCardInfo);
         }

         if (memoryCardInfo?.Value.ToString() == "0")
         {
            returnValue = false;
         }

         return returnValue;
      }

      /// <summary>
      /// The progress parameter params.
      /// </summary>
      private BeginProgressParameters m_BeginProgressParams;

      /// <summary>
      /// IProgressService interface.
      /// </summary>
      private IProgressService m_ProgressService;

      /// <summary>
      /// Constant for Parameter P9400.
      /// </summary>
      private const string m_ParamP9400 = "v_p009400";

      /// <summary>
      /// Load support helper member.
      /// </summary>
      private ILoadDataSupport m_LoadDataSupport;
      private IActiveEditorService m_ActiveEditorService;
   }
}
