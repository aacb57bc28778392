// Stand-in for the host framework: one load message: its readiness and the user's input to it.
namespace Siemens.Automation.DomainServices
{
    public interface ILoadMessage
    {
        string MessageId { get; }
        LoadMessageStatus ReadyForLoad { get; set; }
        string InputValue { get; set; }
    }
}
