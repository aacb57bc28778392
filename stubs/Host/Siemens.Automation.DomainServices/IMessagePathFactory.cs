// Stand-in for the host framework: where a domain service logs: the feedback context, its display strategy and the message cell of an object.
using Siemens.Automation.CommonServices;

namespace Siemens.Automation.DomainServices
{
    public interface IMessagePathFactory
    {
        IFeedbackContext FeedbackContext { get; }
        DisplayStrategy DisplayStrategy { get; }
        IMessageCell GetMessageCell(object browsable);
        IMessageCell GetMessageCell(object browsable, string category);
    }
}
