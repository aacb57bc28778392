using System.IO;
using HostStandIn;

namespace Drives.Tests
{
    /// <summary>Opens the start's sample project through the start's own wiring.</summary>
    internal static class Sample
    {
        public static string ProjectPath => Path.Combine(Host.RepositoryRoot, "stubs", "Start", "projects", "Sample.xml");

        public static Project Open() => Host.Open(ProjectPath);
    }
}
