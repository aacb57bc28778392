// Stand-in for the host framework: the host's compile framework: runs a device type's registered compile service (prepare, init, compile, dispose) on a device.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Siemens.Automation.DomainServices;

namespace HostStandIn
{
    public static class CompileFramework
    {
        public class Result
        {
            public CompileReturnValue ReturnValue { get; set; }
            /// <summary>The messages logged during the compile.</summary>
        public List<string> Messages { get; } = new List<string>();
            /// <summary>The files the project folder holds after the compile, below AdditionalFiles.</summary>
            public List<string> Files { get; } = new List<string>();
        }

        /// <summary>Prepares the build, then compiles the device with each compile service the registry names for its type.</summary>
        public static Result Compile(Project project, StandInConfigObject device)
        {
            var result = new Result { ReturnValue = CompileReturnValue.Success };
            var data = new CompileData(device.Core);
            var feedback = new FeedbackContext();
        var paths = new MessagePathFactory(feedback);
        int logged = FeedbackContext.Messages.Count;
            int id = 0;
            foreach (XElement entry in project.Registry.Entries(Project.DeviceType(device), "Compile"))
            {
                object service = project.Context.DlcManager.Load((string)entry.Attribute("class"));
                if (service is IPrepareCompile prepare)
                    result.ReturnValue = Worse(result.ReturnValue, prepare.PrepareCompile(data.CompileType, null, feedback, paths.DisplayStrategy, null, data, data));
                if (service is ICompile compile && result.ReturnValue != CompileReturnValue.Failure)
                {
                    compile.Init(++id, null, paths, data, data, data);
                    result.ReturnValue = Worse(result.ReturnValue, compile.Compile(id));
                    compile.Dispose(id);
                }
            }
            result.Messages.AddRange(FeedbackContext.Messages.Skip(logged).Select(m => m.Text));
        string additional = Path.Combine(project.Folder, "AdditionalFiles");
            if (Directory.Exists(additional))
                result.Files.AddRange(Directory.GetFiles(additional, "*", SearchOption.AllDirectories).OrderBy(f => f));
            return result;
        }

        private static CompileReturnValue Worse(CompileReturnValue a, CompileReturnValue b) =>
            a == CompileReturnValue.Failure || b == CompileReturnValue.Failure ? CompileReturnValue.Failure
            : a == CompileReturnValue.Warning || b == CompileReturnValue.Warning ? CompileReturnValue.Warning : CompileReturnValue.Success;
    }
}
