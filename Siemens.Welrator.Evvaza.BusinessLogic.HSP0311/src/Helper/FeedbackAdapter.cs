using System;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Helper
{
    /// <summary>
    /// Logs the messages of the drive functions through the host's feedback service: message
    /// boxes (their answer as "Common.YES", "Common.NO", …) and the end of a function.
    /// </summary>
    public class FeedbackAdapter
    {
        public const string FeedbackServiceDlc = "Siemens.Automation.CommonServices.FeedbackService";

        private IWorkingContext m_WorkingContext;
        private IFeedbackService m_FeedbackService;

        public FeedbackAdapter(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
        }

        public IFeedbackService FeedbackService
        {
            get
            {
                if (m_FeedbackService == null)
                    m_FeedbackService = m_WorkingContext.DlcManager.Load(FeedbackServiceDlc) as IFeedbackService;
                return m_FeedbackService;
            }
        }

        /// <summary>
        /// Shows the message messageID of the service with the caption text captionID and returns
        /// the answer as "Common." and its upper-case name, e.g. "Common.YES"; empty without an answer.
        /// </summary>
        public string ShowMessagebox(string service, string captionID, string messageID, string[] messageTexts,
                                     DisplayStrategy strategy, bool doNotDisplayAgain = false)
        {
            IFeedbackService feedbackService = FeedbackService;
            if (feedbackService == null)
                return string.Empty;

            IMessageCell messageCell = null;
            try
            {
                feedbackService.DefaultContext.SetTitle(captionID, typeof(Resources.GaNResources), null);
                messageCell = feedbackService.DefaultContext.Log(service, messageID, strategy,
                    new MessageCellParameters((ILocationNavigator)null, "", doNotDisplayAgain, messageTexts));
            }
            catch (ArgumentException ex)
            {
                ExceptionHelper.handleException(ex);
            }
            catch (ObjectDisposedException ex)
            {
                ExceptionHelper.handleException(ex);
            }
            if (messageCell == null)
                return string.Empty;
            return "Common." + messageCell.ConfirmationResult.ToString().ToUpperInvariant();
        }

        /// <summary>
        /// Logs the end of a drive function: "caption: device" and the error text where there is one.
        /// </summary>
        public void LogFunctionEndMessage(string caption, string deviceName, string errorText)
        {
            IFeedbackService feedbackService = FeedbackService;
            if (feedbackService == null)
                return;
            try
            {
                feedbackService.DefaultContext.Log("GaNDrive.Messages", string.IsNullOrEmpty(errorText) ? "Text_FunctionFinished" : "Text_FunctionFailed",
                    string.IsNullOrEmpty(errorText) ? DisplayStrategy.Comment : DisplayStrategy.ErrorList,
                    new MessageCellParameters((ILocationNavigator)null, new object[] { caption, deviceName, errorText }));
            }
            catch (ObjectDisposedException ex)
            {
                ExceptionHelper.handleException(ex);
            }
        }
    }
}
