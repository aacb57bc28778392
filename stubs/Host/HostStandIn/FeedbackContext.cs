// Stand-in for the host framework: the feedback context of one run: prints each message and keeps it under its parent cell.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Siemens.Automation.CommonServices;

namespace HostStandIn
{
    public class FeedbackContext : IFeedbackContext
    {
        /// <summary>Every message logged, in order.</summary>
        public List<MessageCell> Messages { get; } = new List<MessageCell>();

        public IMessageCell Log(string serviceId, string messageId, DisplayStrategy displayStrategy, MessageCellParameters parameters) =>
            Log(serviceId, messageId, displayStrategy, parameters, null, null);

        public IMessageCell Log(string serviceId, string messageId, DisplayStrategy displayStrategy, MessageCellParameters parameters, object reserved, IMessageCell parent)
        {
            string text = serviceId + "/" + messageId;
            if (parameters != null && parameters.Parameters.Length > 0)
                text += " (" + string.Join(", ", parameters.Parameters.Select(p => Convert.ToString(p, CultureInfo.InvariantCulture))) + ")";
            if (parent is MessageCell parentCell)
                text = parentCell.Text + ": " + text;
            var cell = new MessageCell(new FeedbackId(serviceId, messageId), parameters?.Parameters, text);
            parent?.ChildrenMessage.Add(cell);
            Messages.Add(cell);
            Console.WriteLine(text);
            return cell;
        }
    }
}
