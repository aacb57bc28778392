using System.IO;
using HostStandIn;

namespace Drives.Tests
{
    /// <summary>Opens one of the start's sample projects through the start's own wiring.</summary>
    internal static class Sample
    {
        public static string ProjectPath(string family) => Path.Combine(Host.RepositoryRoot, "stubs", "Start", "projects", family + ".xml");

        public static Project Open(string family) => Host.Open(ProjectPath(family));
    }
}
