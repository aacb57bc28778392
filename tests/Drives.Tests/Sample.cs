using System.IO;
using HostStandIn;
using Xunit;

// The host stand-in keeps process-wide state (package roots, the start's answer), as the host does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Drives.Tests
{
    /// <summary>Opens one of the start's sample projects through the start's own wiring.</summary>
    internal static class Sample
    {
        public static string ProjectPath(string family) => Path.Combine(Host.RepositoryRoot, "stubs", "Start", "projects", family + ".xml");

        public static Project Open(string family) => Host.Open(ProjectPath(family));

        /// <summary>Runs the start's actions on a device of the project, with the start's answer to confirmations; returns what they print.</summary>
        public static string Run(Project project, string device, string answer, params string[] actions)
        {
            var list = new System.Collections.Generic.List<string>(actions);
            var printed = new System.Collections.Generic.List<string>();
            var run = new Start.Actions(project, project.Device(device));
            Host.Answer = answer;
            try
            {
                for (int i = 0; i < list.Count;)
                    printed.Add(run.Run(list, ref i));
            }
            finally { Host.Answer = null; }
            return string.Join("\n", printed).Replace("\r", "");
        }

        /// <summary>A screenshot file of the test run.</summary>
        public static string Png() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
    }
}
