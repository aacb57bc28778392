// Stand-in for the host framework: opens a project the way the host does: its registration, the parts' data folders, the project model.
using System;
using System.IO;
using Siemens.Automation.Basics.PackagingService;

namespace HostStandIn
{
    public static class Host
    {
        /// <summary>How confirmations are answered: yes, no, ok or cancel; null takes the default button.</summary>
        public static string Answer { get; set; }

        /// <summary>The checkout's root: the first folder above the running assembly that holds Drives.sln.</summary>
        public static string RepositoryRoot
        {
            get
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                while (folder != null && !File.Exists(Path.Combine(folder, "Drives.sln")))
                    folder = Path.GetDirectoryName(folder);
                return folder ?? throw new DirectoryNotFoundException("Drives.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
            }
        }

        /// <summary>Loads the registry and the project, with every part's data/ folder as a package root.</summary>
        public static Project Open(string projectPath)
        {
            string root = RepositoryRoot;
            PackagingAccess.DataRoots.Clear();
            foreach (string part in Directory.GetDirectories(root))
                if (Directory.Exists(Path.Combine(part, "data")))
                    PackagingAccess.DataRoots.Add(part);
            var registry = new Registry(Path.Combine(root, "stubs", "Start", "registry.xml"));
            return new Project(projectPath, registry);
        }
    }
}
