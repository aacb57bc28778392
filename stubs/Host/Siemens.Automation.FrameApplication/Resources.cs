// Stand-in for the host framework: the frame application's own texts, named by MultiLanguageString keys.
namespace Siemens.Automation.FrameApplication
{
    public class Resources
    {
    }
}
