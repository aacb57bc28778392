/*
 * Routes progress reporting, message boxes and log entries through a feedback service, which is
 * loaded from the working context's DLC manager the first time it is needed and then reused. The
 * three progress methods share the IsProgressStarted flag: starting sets it, continuing logs
 * nothing until it is set, and ending clears it. Each logging call goes to the service's default
 * context, and any ArgumentException or ObjectDisposedException it raises is handed to
 * ExceptionHelper.handleException. Message box and internal log calls return the message cell's
 * confirmation result, or the default result when the service or the cell is null.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using ConfirmationResult = Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper
{
    /// <summary>
    /// Wraps the feedback service for progress reporting, message boxes and log entries.
    /// </summary>
    public class FeedbackAdapter
    {
        /// <summary>
        /// Key passed to DlcManager.Load to obtain the feedback service.
        /// </summary>
        public const string FeedbackServiceDlc = "Siemens.Automation.CommonServices.FeedbackService";

        /// <summary>
        /// Service name under which the StartProgress, ContinueProgress and EndProgress messages
        /// are logged.
        /// </summary>
        private const string ProgressService = "Siemens.Automation.FrameApplication.Progress";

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
                // The loaded object is cast with "as", so if it is not an IFeedbackService the
                // field stays null and the load is tried again on the next access.
                if (m_FeedbackService == null)
                {
                    m_FeedbackService = m_WorkingContext.DlcManager.Load(FeedbackServiceDlc) as IFeedbackService;
                }
                return m_FeedbackService;
            }
        }

        /// <summary>
        /// Set by LogStartFiniteProgress and cleared by LogEndFiniteProgress;
        /// LogContinueFiniteProgress reads it before it logs anything.
        /// </summary>
        private bool IsProgressStarted { get; set; }

        public void LogStartFiniteProgress(long progressId, bool isFinite, bool interruptible, string caption,
                                           string BoldProgressCoreText, string DetailedProgressText, int maxProgressValue)
        {
            // The progress methods do not check the service for null; a null service throws a
            // NullReferenceException, which neither catch clause handles.
            IFeedbackService feedbackService = FeedbackService;
            try
            {
                // Arguments are passed in this order: id, finite flag, interruptible flag,
                // caption, bold text, detailed text, a fixed start value of 0, then the maximum
                // value.
                feedbackService.DefaultContext.Log(ProgressService, "StartProgress", DisplayStrategy.Progress,
                    new MessageCellParameters((ILocationNavigator)null,
                        new object[] { progressId, isFinite, interruptible, caption, BoldProgressCoreText, DetailedProgressText, 0, maxProgressValue }));
                // The flag is set only if Log returns without throwing, so a failed start makes
                // later continue calls return false.
                IsProgressStarted = true;
            }
            catch (ArgumentException ex)
            {
                ExceptionHelper.handleException(ex);
            }
            catch (ObjectDisposedException ex)
            {
                ExceptionHelper.handleException(ex);
            }
        }

        public bool LogContinueFiniteProgress(int progressId, string caption, string BoldProgressCoreText,
                                              string DetailedProgressText, int currentValue)
        {
            IFeedbackService feedbackService = FeedbackService;
            IMessageCell messageCell = null;
            try
            {
                // Without a started progress nothing is logged and the caller gets false, as if
                // the progress had been cancelled.
                if (!IsProgressStarted)
                {
                    return false;
                }
                messageCell = feedbackService.DefaultContext.Log(ProgressService, "ContinueProgress", DisplayStrategy.Progress,
                    new MessageCellParameters((ILocationNavigator)null,
                        new object[] { progressId, BoldProgressCoreText, DetailedProgressText, currentValue }));
            }
            catch (ArgumentException ex)
            {
                ExceptionHelper.handleException(ex);
            }
            catch (ObjectDisposedException ex)
            {
                ExceptionHelper.handleException(ex);
            }

            if (messageCell != null)
            {
                // True means the caller may keep going; if the user cancelled, the cell's result
                // is Cancel and this returns false.
                return messageCell.ConfirmationResult != ConfirmationResult.Cancel;
            }
            // Reached when Log threw or returned null.
            return false;
        }

        public void LogEndFiniteProgress(int progressId)
        {
            IFeedbackService feedbackService = FeedbackService;
            try
            {
                feedbackService.DefaultContext.Log(ProgressService, "EndProgress", DisplayStrategy.Progress,
                    new MessageCellParameters((ILocationNavigator)null, new object[] { progressId }));
                // If logging EndProgress throws, the flag stays set.
                IsProgressStarted = false;
            }
            catch (ArgumentException ex)
            {
                ExceptionHelper.handleException(ex);
            }
            catch (ObjectDisposedException ex)
            {
                ExceptionHelper.handleException(ex);
            }
        }

        public ConfirmationResult ShowMessagebox(string service, string captionID, string messageID, string[] messageTexts = null,
                                                 DisplayStrategy strategy = DisplayStrategy.MessageBox, bool doNotDisplayAgain = false)
        {
            IFeedbackService feedbackService = FeedbackService;
            if (feedbackService == null)
            {
                return default(ConfirmationResult);
            }

            IMessageCell messageCell = null;
            try
            {
                // The title is set on the default context before the message is logged; captionID
                // is looked up through the V90Resources type.
                feedbackService.DefaultContext.SetTitle(captionID, typeof(Resources.V90Resources), null);
                IFeedbackContext context = feedbackService.DefaultContext;
                // An empty string and the doNotDisplayAgain flag go into the parameters together
                // with the message texts, which may be null.
                messageCell = context.Log(service, messageID, strategy,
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
            {
                return default(ConfirmationResult);
            }
            return messageCell.ConfirmationResult;
        }

        /// <summary>
        /// Same flow as ShowMessagebox, but no title is set and doNotDisplayAgain is always false.
        /// </summary>
        public ConfirmationResult LogInternal(string service, string messageID, string[] messageTexts, DisplayStrategy strategy)
        {
            IFeedbackService feedbackService = FeedbackService;
            if (feedbackService == null)
            {
                return default(ConfirmationResult);
            }

            IMessageCell messageCell = null;
            try
            {
                IFeedbackContext context = feedbackService.DefaultContext;
                messageCell = context.Log(service, messageID, strategy,
                    new MessageCellParameters((ILocationNavigator)null, "", false, messageTexts));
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
            {
                return default(ConfirmationResult);
            }
            return messageCell.ConfirmationResult;
        }
    }
}
