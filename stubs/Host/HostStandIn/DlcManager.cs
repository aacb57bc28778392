// Stand-in for the host framework: creates components by class name, attaches them and keeps one instance per name (a view's domain logic: one per view).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Siemens.Automation.Basics;

namespace HostStandIn
{
    public class DlcManager : IDlcManager
    {
        private readonly IWorkingContext m_Context;
        private readonly Dictionary<string, IDlc> m_Loaded = new Dictionary<string, IDlc>();

        /// <summary>Host services by the names the parts load them under.</summary>
        public static Dictionary<string, Type> HostServices { get; } = new Dictionary<string, Type>
        {
            { EvvazaBasicsFacade.DlcName, typeof(EvvazaBasicsFacade) },
            { CommandProcessor.DlcName, typeof(CommandProcessor) },
            { UndoManager.DlcName, typeof(UndoManager) },
            { FeedbackService.DlcName, typeof(FeedbackService) },
            { OnlineService.DlcName, typeof(OnlineService) },
            { ProgressService.DlcName, typeof(ProgressService) },
            { StandInConnectionService.DlcName, typeof(StandInConnectionService) },
            { ThreadSynchronizer.DlcName, typeof(ThreadSynchronizer) },
            { ProductVersionService.DlcName, typeof(ProductVersionService) },
            { SettingsService.DlcName, typeof(SettingsService) },
            { StarterObjectCommandTarget.DlcName, typeof(StarterObjectCommandTarget) },
            { IconService.DlcName, typeof(IconService) },
            { PrimaryProjectManager.DlcName, typeof(PrimaryProjectManager) },
            { FindReplaceService.DlcName, typeof(FindReplaceService) },
            { ProjectManager.DlcName, typeof(ProjectManager) },
            { ModelLocationProvider.DlcName, typeof(ModelLocationProvider) },
            { SyncDomainAcfFactory.DlcName, typeof(SyncDomainAcfFactory) },
            { "Siemens.Automation.FrameApplication.ActiveEditorService", typeof(ActiveEditorService) },
            { Clipboard.DlcName, typeof(Clipboard) },
        };

        public DlcManager(IWorkingContext context) { m_Context = context; }

        public IDlc Load(string className)
        {
            // A view's domain logic lives as long as its view: the host makes one for each view it opens.
            if (m_Loaded.TryGetValue(className, out IDlc loaded) && !(loaded is Siemens.Automation.FrameApplication.IViewDomainLogic))
                return loaded;
            Type type = FindType(className) ?? throw new TypeLoadException("No DLC class " + className);
            var dlc = (IDlc)Activator.CreateInstance(type, true);
            m_Loaded[className] = dlc;
            dlc.Attach(m_Context);
            dlc.PostAttach();
            return dlc;
        }

        /// <summary>
        /// Closes the project as the host does: asks each loaded DLC whether it can be unloaded; when none refuses
        /// (Cancel, ShowErrorMessage), detaches them all. Returns each answer other than Ok ("CLASS: ANSWER") and the outcome.
        /// </summary>
        public List<string> Close()
        {
            var answers = m_Loaded.Values.Distinct().Select(d => Tuple.Create(d, d.CanUnload)).Where(a => a.Item2 != PreDetachResults.Ok).ToList();
            var lines = answers.Select(a => a.Item1.GetType().FullName + ": " + a.Item2).ToList();
            if (answers.Any(a => a.Item2 == PreDetachResults.Cancel || a.Item2 == PreDetachResults.ShowErrorMessage))
            {
                lines.Add("close refused");
                return lines;
            }
            foreach (IDlc dlc in m_Loaded.Values.Distinct().ToList())
                dlc.PreDetach();
            foreach (IDlc dlc in m_Loaded.Values.Distinct().ToList())
                dlc.Detach();
            m_Loaded.Clear();
            lines.Add("closed");
            return lines;
        }

        /// <summary>Shared or not, the stand-in keeps one instance per name (a view's domain logic aside).</summary>
        public IDlc Load(string className, bool shared) => Load(className);

        public static Type FindType(string className)
        {
            if (HostServices.TryGetValue(className, out Type service))
                return service;
            foreach (Assembly assembly in PartAssemblies())
            {
                Type type = assembly.GetType(className, false);
                if (type != null)
                    return type;
            }
            return null;
        }

        /// <summary>The loaded assemblies, then those beside the host stand-in.</summary>
        public static IEnumerable<Assembly> PartAssemblies()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                yield return assembly;
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                // Another thread may have loaded it since the first list was taken: it is looked at then too.
                Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
                try { assembly = assembly ?? Assembly.Load(AssemblyName.GetAssemblyName(file)); }
                catch (BadImageFormatException) { continue; }
                yield return assembly;
            }
        }
    }
}
