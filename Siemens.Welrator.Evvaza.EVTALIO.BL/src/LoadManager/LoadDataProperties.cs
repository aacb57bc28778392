namespace Siemens.Welrator.Evvaza.EVTALIO.BL.LoadManager
{
    using Automation.DomainServices;
    using Automation.ObjectFrame;
    using BusinessLogic.Resource;
    using DomainLayer.Interfaces;
    using System.Text;

    /// <summary>
    /// Common load data used in the PEC for load.
    /// </summary>
    public class LoadDataProperties
    {
        #region Load properties
        /// <summary>
        /// The load message headline.
        /// </summary>
        internal ILoadMessageHeadline LoadMessageHeadline;

        /// <summary>
        /// The load connection.
        /// </summary>
        internal ILoadConnection LoadConnection;

        /// <summary>
        /// The Bussiness logic
        /// </summary>
        internal LoadServiceBase Bussinesslogic;

        /// <summary>
        /// Gets or sets a value indicating whether the current load operation is download or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is download; otherwise, <c>false</c>.
        /// </value>
        internal bool IsDownload { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the current load operation is upload or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is upload; otherwise, <c>false</c>.
        /// </value>
        internal bool IsUpload { get; set; }

        /// <summary>
        /// Gets or sets the current process state.
        /// </summary>
        internal IDomainServiceProcessState DomainServiceProcessState { get; set; }

        /// <summary>
        /// Gets a value indicating whether the satate is in "continued" to check the correct and expected flow process.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is process state continued; otherwise, <c>false</c>.
        /// </value>
        internal bool IsProcessStateContinued
        {
            // Throws if DomainServiceProcessState has not been set.
            get { return DomainServiceProcessState.ActualProcessState == ProcessState.Continued; }
        }

        /// <summary>
        /// Gets or sets the current progress value.
        /// </summary>
        /// <value>
        /// The current progress value.
        /// </value>
        internal long CurrentProgressValue { get; set; }

        /// <summary>
        /// Gets the online target.
        /// </summary>
        /// <value>
        /// The online target.
        /// </value>
        internal ICoreObject OnlineTarget
        {
            get
            {
                // Requires LoadConnection to be set before any target is read.
                return this.LoadConnection.OnlineTarget;
            }
        }

        /// <summary>
        /// Gets the offline target.
        /// </summary>
        /// <value>
        /// The offline target.
        /// </value>
        internal ICoreObject OfflineTarget
        {
            get
            {
                return this.LoadConnection.OfflineTarget;
            }
        }

        /// <summary>
        /// Gets or sets the message path factory.
        /// </summary>
        /// <value>
        /// The message path factory.
        /// </value>
        internal IMessagePathFactory MessagePathFactory { get; set; }

        /// <summary>
        /// Gets or sets the load data.
        /// </summary>
        /// <value>
        /// The load data.
        /// </value>
        internal ILoadData LoadData { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ram to rom should execute or not.
        /// </summary>
        internal bool RamToRom { get; set; }

        /// <summary>
        /// Gets or sets the FC2 onlinehandler parameter
        /// </summary>
        internal IFC2OnlineFacade OnlineFacade { get; set; }

        /// <summary>
        /// Gets or sets the value to error as true for obsoletified device
        /// </summary>
        internal bool Error { get; set; }

        /// <summary>
        /// Gets or sets the number of devices participated in load operation
        /// </summary>
        internal int NoOfDevices { get; set; } = 1;

        /// <summary>
        /// Logs the load preview messages to the respective message cell as child and handled the readyToLoad state 
        /// based on the DeviceStatus. 
        /// </summary>
        /// <param name="targetCoreObject">The target core object.</param>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="loadMessageId">The load message identifier.</param>
        /// <param name="status">The status.</param>
        /// <param name="messageParameters">The message parameters.</param>
        /// <param name="CheckAgainCallback">The check again callback</param>
        internal void LogLoadPreviewMessages(
            ICoreObject targetCoreObject,
            string categoryName,
            string loadMessageId,
            LoadMessageStatus status,
            string[] messageParameters = null,
            CheckAgain CheckAgainCallback = null)
        {
            // With no parameters given, the target's name becomes the single message parameter.
            if (messageParameters == null)
            {
                string[] param = { targetCoreObject.GetName() };
                messageParameters = param;
            }

            this.LogMessageDescription(
                targetCoreObject,
                this.LoadMessageHeadline,
                ServiceId.MESSAGE_CONFIG,
                categoryName,
                loadMessageId,
                status,
                messageParameters,
                CheckAgainCallback);
        }

        /// <summary>
        /// Logs the load preview messages to the respective message cell as child and handled the readyToLoad state
        /// based on the DeviceStatus.
        /// </summary>
        /// <param name="targetCoreObject">The target core object.</param>
        /// <param name="messageHeadline">The message headline.</param>
        /// <param name="serviceId">The service identifier.</param>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="loadMessageId">The load message identifier.</param>
        /// <param name="status">The actual load status of the source device.</param>
        /// <param name="messageParameters">The message parameters.</param>
        /// <param name="CheckAgainCallback">The check again callback</param>
        private void LogMessageDescription(
            ICoreObject targetCoreObject,
            ILoadMessageHeadline messageHeadline,
            string serviceId,
            string categoryName,
            string loadMessageId,
            LoadMessageStatus status,
            string[] messageParameters = null,
            CheckAgain CheckAgainCallback = null)
        {
            // Reuses an existing category line so messages of the same category are grouped under
            // one line.
            ILoadMessageCategoryLine categoryLine = messageHeadline.LookForCategoryLine(categoryName);
            if (categoryLine == null)
            {
                categoryLine = messageHeadline.AddCategoryLine(categoryName, serviceId, categoryName);
            }

            ILoadMessageFeedBack message = categoryLine.AddMessage(targetCoreObject, serviceId, loadMessageId, messageParameters, CheckAgainCallback);
            // The load readiness status is set on each message individually.
            message.ReadyForLoad = status;
        }

        /// <summary>
        /// Clears the children render message under message cell.
        /// </summary>
        internal void ClearChildrenMessageList()
        {
            // to clear the previous load messages from the messagecell.
            this.MessagePathFactory.GetMessageCell(this.LoadConnection.OfflineTarget as Siemens.Automation.Basics.Browsing.IBrowsable)
                .ChildrenMessage?.Clear();

            // to clear the previous online-offline information messages
            var offlineOnlineDiffCategory = this.LoadMessageHeadline.LookForCategoryLine("OfflineOnlineDifferents");
            // The category only exists after an online/offline comparison has logged into it.
            if (offlineOnlineDiffCategory != null)
            {
                this.LoadMessageHeadline.RemoveCategoryLine(offlineOnlineDiffCategory);
            }
        }

        /// <summary>
        /// Logs the message as feedback context.
        /// </summary>
        /// <param name="messageID">The resource/message id.</param>
        /// <param name="messageCellParams">The message cell parameters.</param>
        internal void LogFeedbackContext(string messageID, object[] messageCellParams = null)
        {
            // Feedback is always logged against the offline target.
            this.LogFeedbackMessage(this.LoadConnection.OfflineTarget, this.MessagePathFactory, ServiceId.FEEDBACK_SERVICE, messageID, messageCellParams);
        }

        private void LogFeedbackMessage(
            ICoreObject targetCoreObject,
            IMessagePathFactory messagePathFactory,
            string feedbackServiceId,
            string feedbackMessageId,
            object[] messageCellParams = null)
        {
            var messageCell = messagePathFactory.GetMessageCell(targetCoreObject as Siemens.Automation.Basics.Browsing.IBrowsable);
            messagePathFactory.FeedbackContext.Log(
                 feedbackServiceId,
                 feedbackMessageId,
                 messagePathFactory.DisplayStrategy,
                 new Siemens.Automation.CommonServices.MessageCellParameters(null, string.Empty, false, messageCellParams),
                 null,
                 messageCell);
        }

        /// <summary>
        /// Updates the progress text to the generic progress bar.
        /// </summary>
        /// <param name="value">The incremental value.</param>
        /// <param name="progress">The progress bar length.</param>
        internal void UpdateProgressText(long value, long progress)
        {
            // Progress advances on every call, even when no text is updated.
            this.CurrentProgressValue = this.DomainServiceProcessState.IncreaseProgressValue(this.Bussinesslogic, progress);
            // Text is shown only for 1 to 99 percent; 0 and 100 leave the previous action info in
            // place.
            if (value > 0 && value < 100)
            {
                var tmpBuilder = new StringBuilder();
                tmpBuilder.AppendFormat("{0} {1}", this.OfflineTarget.GetName(), System.Environment.NewLine);
                // For value 40 the second line reads "40% " followed by the progress-state
                // resource text.
                tmpBuilder.AppendFormat("{0} {1}{2}", value.ToString() + "%", FC2Resource.TXT_ProgressState, System.Environment.NewLine);
                this.DomainServiceProcessState.ActionInfo = tmpBuilder.ToString();
            }
        }
        #endregion Loadproperties
    }
}
