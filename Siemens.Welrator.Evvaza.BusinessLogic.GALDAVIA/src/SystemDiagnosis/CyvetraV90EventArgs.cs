using Siemens.Automation.DomainServices;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using System;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    /// <summary>
    /// Class to hold event data, when an attribute has been changed
    /// It takes either result (contains the new attribute  value) or errorResult (contains error information).
    /// Implements the abstract class "AcfOnlineAccessEventArgsBase" of type "OnlineEventArgs".
    /// </summary>
    public class CyvetraV90EventArgs : AcfOnlineAccessEventArgsBase
    {
        /// <summary>
        /// Gets the name of the attribute.
        /// </summary>
        /// <value>The name of the attribute.</value>
        public override string AttributeName
        {
            get
            {
                return m_AttributeName;
            }
        }

        /// <summary>
        /// Gets the client event data, which has been passed to
        /// the IBasicSdalExtension.GetAttribute by the client
        /// </summary>
        /// <value>The client event data.</value>
        public override object ClientEventData
        {
            get
            {
                return m_ClientEventData;
            }
        }

        /// <summary>
        /// Gets error related information.
        /// </summary>
        /// <value>The error result info.</value>
        public override OnlineAccessResult ErrorResult
        {
            get
            {
                return m_ErrorResult;
            }
        }

        /// <summary>
        /// Gets the event counter.
        /// </summary>
        /// <value>The event counter.</value>
        public override int EventCounter
        {
            get
            {
                return m_EventCounter;
            }
        }

        /// <summary>
        /// Gets the attribute value.
        /// </summary>
        /// <value>The result.</value>
        public override object Result
        {
            get
            {
                // Result is only valid for a good read; for any other result code the value is
                // undefined, so reading it throws instead of returning stale or null data.
                if (m_ErrorResult.ResultCode != OnlineErrorState.Good)
                {
                    // Callers must test ErrorResult.ResultCode before touching Result.
                    throw new System.InvalidOperationException("Property Result must not be accessed when ErrorResult.ResultCode is other than OnlineErrorState.Good.");
                }
                return m_Result;
            }
        }

        /// <summary>
        /// Gets the timestamp of the attribute value change.
        /// </summary>
        /// <value>The timestamp.</value>
        public override DateTime Timestamp
        {
            get
            {
                return m_Timestamp;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CyvetraV90EventArgs"/> class.
        /// </summary>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <param name="clientEventData">The client event data.</param>
        /// <param name="errorResultInfo">The error result info.</param>
        /// <param name="eventCounter">The event counter.</param>
        /// <param name="result">The result.</param>
        /// <param name="timeStamp">The time stamp.</param>
        internal CyvetraV90EventArgs(string attributeName, object clientEventData, OnlineAccessResult errorResultInfo, int eventCounter, object result, System.DateTime timeStamp)
        {
            // All fields are set once here and the class exposes only getters, so an instance does
            // not change after it is raised.
            m_AttributeName = attributeName;
            m_ClientEventData = clientEventData;
            m_ErrorResult = errorResultInfo;
            // This extension always passes 0 here; it is not a running sequence number.
            m_EventCounter = eventCounter;
            m_Result = result;
            m_Timestamp = timeStamp;
        }

        string m_AttributeName;
        object m_ClientEventData;
        OnlineAccessResult m_ErrorResult;
        int m_EventCounter;
        object m_Result;
        System.DateTime m_Timestamp;

    }
}
