// Stand-in for the host framework: a path the file service resolves, with the strategy it is relative to.
namespace Siemens.Automation.Basics.FileService
{
    public class FilePath
    {
        private FilePath(FileServiceStrategy strategy, string path)
        {
            Strategy = strategy;
            Path = path;
        }

        public FileServiceStrategy Strategy { get; }
        public string Path { get; }

        public static FilePath CreateFilePath(FileServiceStrategy strategy, string path) => new FilePath(strategy, path);
    }
}
