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
    }
}
