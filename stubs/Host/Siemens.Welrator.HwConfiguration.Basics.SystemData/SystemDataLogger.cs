// Stand-in for the host framework: the system-data logger: on for a compile base whose SystemDataLogging is set, it dumps into <project>/Logs/<object>.
using System.Collections.Generic;
using System.IO;
using HostStandIn;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData
{
    public class SystemDataLogger : ISystemDataLogger
    {
        private readonly List<KeyValuePair<LoggerFormat, Func>> m_Dumpers = new List<KeyValuePair<LoggerFormat, Func>>();
        private readonly string m_Folder;

        private SystemDataLogger(string folder, bool activated)
        {
            m_Folder = folder;
            Activated = activated;
        }

        public static ISystemDataLogger New(IProjectManager projectManager, ICoreObject compileBase, ISystemDataLoggerSettingsWrapper settings)
        {
            bool activated = settings?.Activated ?? (compileBase != null && Project.ConfigObjectOf(compileBase).AttributeAccess.GetAnyAttribute<bool>("SystemDataLogging", new AttributeAccessCode(), false));
            string folder = projectManager == null ? null : Path.Combine(projectManager.CurrentProjectPath, "Logs", (compileBase as CoreObject)?.Name ?? "Target");
            return new SystemDataLogger(folder, activated && folder != null);
        }

        public bool Activated { get; }

        public void AddDumper(LoggerFormat format, Func dumper) => m_Dumpers.Add(new KeyValuePair<LoggerFormat, Func>(format, dumper));

        public void DumpTarget(IConfigObject target)
        {
            if (!Activated)
                return;
            Directory.CreateDirectory(m_Folder);
            foreach (KeyValuePair<LoggerFormat, Func> dumper in m_Dumpers)
                dumper.Value(target.CoreObject, m_Folder);
        }

        public void Clear() => m_Dumpers.Clear();
    }
}
