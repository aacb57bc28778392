// Stand-in for the host framework: one category of load messages.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices
{
    public interface ILoadMessageCategoryLine
    {
        string Name { get; }
        ILoadMessageFeedBack AddMessage(ICoreObject target, string serviceId, string messageId, string[] messageParameters, CheckAgain checkAgain);
        ILoadMessageFeedBack AddMessage(ICoreObject target, string serviceId, string messageId, string[] messageParameters);
        ILoadMessage LookForMessage(ICoreObject target, string serviceId, string messageId);
    }
}
