// Stand-in for the host framework: the file service; product files are the parts' data/ folders.
using System.IO;
using Siemens.Automation.Basics.PackagingService;

namespace Siemens.Automation.Basics.FileService
{
    public static class FileServiceFacade
    {
        public static IFileService FileService { get; } = new DataFolderFileService();

        /// <summary>Resolves a path below the parts' data folders; a path found nowhere throws FileNotFoundException.</summary>
        private sealed class DataFolderFileService : IFileService
        {
            public string GetAbsolutePath(FilePath filePath)
            {
                foreach (string root in PackagingAccess.DataRoots)
                {
                    string found = PackagingAccess.Resolve(root, filePath.Path, folder => Directory.GetFileSystemEntries(folder));
                    if (found != null)
                        return found;
                }
                throw new FileNotFoundException("Not found: " + filePath.Path, filePath.Path);
            }
        }
    }
}
