/*
 * Supplies the project name, name and order number that the base header class writes into a CSV
 * export, all read from the given configuration object. The project name is looked up through the
 * working context taken once at construction. The name comes from the core object, and the order
 * number is read as a string attribute that falls back to empty.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.CSVExport
{
   internal class AlarmHistroyCsvHeader : CSVHeader
   {
      private readonly IConfigBase m_ConfigBase;
      private readonly IWorkingContext m_WorkingContext;

      /// <summary>
      /// Initializes a new instance of the <see cref="AlarmHistroyCsvHeader"/> class.
      /// </summary>
      /// <param name="configBase">The config base.</param>
      internal AlarmHistroyCsvHeader(IConfigBase configBase)
      {
         m_ConfigBase = configBase ?? throw new ArgumentNullException(nameof(configBase));
         // The working context is read once here, so every later header uses this same context.
         m_WorkingContext = m_ConfigBase.EvvazaBasicsFacade.WorkingContext;
      }

      protected override string ProjectName => GetProjectName(m_WorkingContext);

      protected override string DriveName => m_ConfigBase.CoreObject.GetName();

      protected override string DriveOrderNumber => ((IConfigObject)m_ConfigBase).AttributeAccess.GetAnyAttribute<string>(
         "OrderNumber", new global::Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);

      private string GetProjectName(IWorkingContext workingContext)
      {
         string value = string.Empty;
         // A null context gives an empty project name rather than an exception.
         if (workingContext == null)
         {
            return value;
         }

         var projectManager = workingContext.DlcResolver.Get<IPrimaryProjectManager>();
         // With no primary project this yields null, which the base header appends as nothing.
         value = projectManager.PrimaryProject?.Name;
         return value;
      }
   }
}
