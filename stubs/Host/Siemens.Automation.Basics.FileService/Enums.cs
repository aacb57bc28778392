// Stand-in for the host framework: what a file path is relative to.
namespace Siemens.Automation.Basics.FileService
{
    public enum FileServiceStrategy
    {
        eDefault = 0,
        FileServiceRelative = 1,
        SystemRelativeToCHWDirectory = 2,
        SportLib = 3
    }
}
