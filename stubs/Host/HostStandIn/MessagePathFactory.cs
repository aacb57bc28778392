// Stand-in for the host framework: creates the message cells a compile logs under: one per compiled object and category.
using System.Collections.Generic;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;

namespace HostStandIn
{
    public class MessagePathFactory : IMessagePathFactory
    {
        private readonly Dictionary<string, IMessageCell> m_Cells = new Dictionary<string, IMessageCell>();

        private readonly string m_Name;

        /// <summary>The cell of an object that is no project object is named after the domain service's target (the compile by default).</summary>
        public MessagePathFactory(IFeedbackContext feedbackContext, string name = "Compile")
        {
            FeedbackContext = feedbackContext;
            m_Name = name;
        }

        public IFeedbackContext FeedbackContext { get; }
        public DisplayStrategy DisplayStrategy => default(DisplayStrategy);

        public IMessageCell GetMessageCell(object browsable) => GetMessageCell(browsable, null);

        public IMessageCell GetMessageCell(object browsable, string category)
        {
            string text = ((browsable as CoreObject)?.Name ?? m_Name) + (category == null ? "" : " " + category);
            if (!m_Cells.TryGetValue(text, out IMessageCell cell))
                m_Cells[text] = cell = new MessageCell(text, DisplayStrategy) { Id = new FeedbackId(m_Name, category) };
            return cell;
        }
    }
}
