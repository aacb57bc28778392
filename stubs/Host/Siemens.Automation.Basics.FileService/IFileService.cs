// Stand-in for the host framework: resolves relative paths of the installed product files.
namespace Siemens.Automation.Basics.FileService
{
    public interface IFileService
    {
        string GetAbsolutePath(FilePath filePath);
    }
}
