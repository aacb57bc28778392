// Stand-in for the host framework: one logged message, with the messages logged under it.
using System.Collections.Generic;

namespace Siemens.Automation.CommonServices
{
    public interface IMessageCell
    {
        string Text { get; }
        IList<IMessageCell> ChildrenMessage { get; }
        /// <summary>The button the message was answered with, when it asked for a confirmation.</summary>
        Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult ConfirmationResult { get; }
        FeedbackId Id { get; }
        object DynamicParameters { get; }
    }
}
