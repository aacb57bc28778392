// Stand-in for the host framework: the feedback service: logged messages are printed and kept.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

namespace HostStandIn
{
    public class FeedbackService : StandInDlc, IFeedbackService
    {
        public const string DlcName = "Siemens.Automation.CommonServices.FeedbackService";

        public IFeedbackContext DefaultContext { get; } = new FeedbackContext();
    }

    public class FeedbackContext : IFeedbackContext
    {
        /// <summary>Every message logged through any context, in order.</summary>
        public static List<MessageCell> Messages { get; } = new List<MessageCell>();

        /// <summary>The progresses logged as started (message StartProgress) and not yet ended (EndProgress).</summary>
        public static int Progresses { get; private set; }

        public MultiLanguageString Title { get; private set; }

        public void SetTitle(string titleId, Type resourceType, object[] parameters) => Title = new MultiLanguageString(titleId, resourceType, parameters);

        public IMessageCell Log(string serviceId, string messageId, DisplayStrategy displayStrategy, MessageCellParameters parameters = null)
        {
            object[] values = parameters?.Parameters ?? new object[0];
            string text = serviceId + " " + messageId + (values.Length > 0 ? ": " + string.Join(", ", values.Select(v => Convert.ToString(v))) : "");
            var cell = new MessageCell(text, displayStrategy) { Id = new FeedbackId(serviceId, messageId), DynamicParameters = values };
            Messages.Add(cell);
            if (displayStrategy == DisplayStrategy.Progress)
                Progresses = Math.Max(0, Progresses + (messageId == "StartProgress" ? 1 : messageId == "EndProgress" ? -1 : 0));
            Console.WriteLine("message [" + displayStrategy + "] " + text);
            return cell;
        }

        /// <summary>Logs a message under a parent cell: its text starts with the parent's.</summary>
        public IMessageCell Log(string serviceId, string messageId, DisplayStrategy displayStrategy, MessageCellParameters parameters, object reserved, IMessageCell parentMessageCell)
        {
            if (parentMessageCell != null)
                Console.Write(parentMessageCell.Text + ": ");
            IMessageCell cell = Log(serviceId, messageId, displayStrategy, parameters);
            parentMessageCell?.ChildrenMessage.Add(cell);
            return cell;
        }
    }

    public class MessageCell : IMessageCell
    {
        public MessageCell(string text, DisplayStrategy displayStrategy)
        {
            Text = text;
            DisplayStrategy = displayStrategy;
        }

        public string Text { get; }
        public DisplayStrategy DisplayStrategy { get; }
        public IList<IMessageCell> ChildrenMessage { get; } = new List<IMessageCell>();
        /// <summary>The start's answer (yes, no, ok, cancel); without one the message is acknowledged with Ok.</summary>
        public Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult ConfirmationResult =>
            Enum.TryParse(Host.Answer, true, out Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult answer)
                ? answer : Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult.Ok;
        public FeedbackId Id { get; set; }
        public object DynamicParameters { get; set; }
        public override string ToString() => Text;
    }
}
