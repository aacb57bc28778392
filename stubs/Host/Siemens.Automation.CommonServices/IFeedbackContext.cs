// Stand-in for the host framework: logs messages, identified by service and message id, the way the display strategy asks.
namespace Siemens.Automation.CommonServices
{
    public interface IFeedbackContext
    {
        void SetTitle(string titleId, System.Type resourceType, object[] parameters);
        IMessageCell Log(string serviceId, string messageId, DisplayStrategy displayStrategy, MessageCellParameters parameters = null);
        IMessageCell Log(string serviceId, string messageId, DisplayStrategy displayStrategy, MessageCellParameters parameters, object reserved, IMessageCell parentMessageCell);
    }
}
