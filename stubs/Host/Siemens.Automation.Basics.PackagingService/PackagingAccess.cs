// Stand-in for the host framework: opens packages; a package is a folder under one of the parts' data/ folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Siemens.Automation.Basics.PackagingService
{
    public static class PackagingAccess
    {
        /// <summary>The folders searched for packages, in order; the start adds each part's data/ folder.</summary>
        public static List<string> DataRoots { get; } = new List<string>();

        public static IPackagingService Open(string packageName)
        {
            foreach (string root in DataRoots)
            {
                string folder = Resolve(root, packageName, Directory.GetDirectories);
                if (folder != null)
                    return new FolderPackage(folder);
            }
            throw new DirectoryNotFoundException("Package not found: " + packageName);
        }

        /// <summary>Opens a package file (a ZIP archive) from a stream; the stream stays open.</summary>
        public static IPackagingService Open(Stream stream) => new ZipPackage(stream);

        private sealed class ZipPackage : IPackagingService
        {
            private readonly System.IO.Compression.ZipArchive m_Archive;

            public ZipPackage(Stream stream) { m_Archive = new System.IO.Compression.ZipArchive(stream, System.IO.Compression.ZipArchiveMode.Read, true); }

            public IList<string> GetFiles() => m_Archive.Entries.Where(e => e.Name.Length > 0).Select(e => e.FullName).ToList();

            public Stream OpenStream(string fileName)
            {
                System.IO.Compression.ZipArchiveEntry entry = m_Archive.Entries.FirstOrDefault(e => string.Equals(e.FullName, fileName, StringComparison.OrdinalIgnoreCase));
                return entry != null ? entry.Open() : Stream.Null;
            }

            public bool Exists(string fileName) => m_Archive.Entries.Any(e => string.Equals(e.FullName, fileName, StringComparison.OrdinalIgnoreCase));

            public void Dispose() => m_Archive.Dispose();
        }

        /// <summary>Finds a path below a folder, matching each segment without regard to case as the host's file system does.</summary>
        internal static string Resolve(string folder, string relative, Func<string, string[]> list)
        {
            string[] segments = relative.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < segments.Length && folder != null; i++)
            {
                string[] entries = i == segments.Length - 1 ? list(folder) : Directory.GetDirectories(folder);
                folder = entries.FirstOrDefault(e => string.Equals(Path.GetFileName(e), segments[i], StringComparison.OrdinalIgnoreCase));
            }
            return folder;
        }

        private sealed class FolderPackage : IPackagingService
        {
            private readonly string m_Folder;

            public FolderPackage(string folder) { m_Folder = folder; }

            public IList<string> GetFiles() =>
                Directory.GetFiles(m_Folder, "*", SearchOption.AllDirectories)
                    .Select(f => f.Substring(m_Folder.Length + 1).Replace(Path.DirectorySeparatorChar, '\\')).ToList();

            public Stream OpenStream(string fileName)
            {
                string path = Resolve(m_Folder, fileName, Directory.GetFiles);
                return path != null ? File.OpenRead(path) : Stream.Null;
            }

            public bool Exists(string fileName) => Resolve(m_Folder, fileName, Directory.GetFiles) != null;

            public void Dispose() { }
        }
    }
}
