// Stand-in for the host framework: one logged message with the messages below it.
using System.Collections.Generic;
using Siemens.Automation.CommonServices;

namespace HostStandIn
{
    public class MessageCell : IMessageCell
    {
        public MessageCell(FeedbackId id, object dynamicParameters, string text)
        {
            Id = id;
            DynamicParameters = dynamicParameters;
            Text = text;
        }

        public FeedbackId Id { get; }
        public IList<IMessageCell> ChildrenMessage { get; } = new List<IMessageCell>();
        public object DynamicParameters { get; }
        public string Text { get; }
        public override string ToString() => Text;
    }
}
