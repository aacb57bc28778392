// Stand-in for the host framework: small enums of Siemens.Automation.FrameApplication.TaskCards.
namespace Siemens.Automation.FrameApplication.TaskCards
{
    public enum Responsibility { ThisApplication }
}
