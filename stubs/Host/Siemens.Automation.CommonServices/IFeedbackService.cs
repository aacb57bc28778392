// Stand-in for the host framework: the service through which components report messages to the user.
namespace Siemens.Automation.CommonServices
{
    public interface IFeedbackService
    {
        IFeedbackContext DefaultContext { get; }
    }
}
