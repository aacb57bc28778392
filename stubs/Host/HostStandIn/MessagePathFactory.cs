// Stand-in for the host framework: creates the message cells a compile logs under: one per compiled object and category.
using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;

namespace HostStandIn
{
    public class MessagePathFactory : IMessagePathFactory
    {
        private readonly Dictionary<string, IMessageCell> m_Cells = new Dictionary<string, IMessageCell>();

        public MessagePathFactory(FeedbackContext feedbackContext) { Feedback = feedbackContext; }

        public FeedbackContext Feedback { get; }
        public IFeedbackContext FeedbackContext => Feedback;
        public DisplayStrategy DisplayStrategy => DisplayStrategy.Default;

        public IMessageCell GetMessageCell(IBrowsable target, string category)
        {
            string key = target + "/" + category;
            if (!m_Cells.TryGetValue(key, out IMessageCell cell))
                m_Cells[key] = cell = new MessageCell(new FeedbackId("Compile", category), null, target == null ? category : target + " " + category);
            return cell;
        }
    }
}
