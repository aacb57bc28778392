// Stand-in for the host framework: a load message as it is added to a category line.
namespace Siemens.Automation.DomainServices
{
    public interface ILoadMessageFeedBack : ILoadMessage
    {
    }
}
