namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    #region using directives

    using System;
    using System.Diagnostics;
    using HwConfiguration.Diagnostic.Online;

    #endregion

    /// <summary>
    /// Provides data for a diagnostic event.
    /// </summary>
    public class DiagnosticDataArgs : EventArgs
    {
        #region Fields

        private int m_EventCounter;

        private DateTime m_Timestamp;

        private int m_Resultinfo;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the DiagnosticDataArgs class.
        /// </summary>
        /// <param name="eventCounter">Count of SDAL-Calls since last new connection.</param>
        /// <param name="timestamp">The parameter contains the time of availability of the current diagnostic data(in TIME_OF_DAY format).</param>
        /// <param name="resultinfo">This parameter contains the success of getting the new data</param>
        public DiagnosticDataArgs(int eventCounter, DateTime timestamp, int resultinfo)
        {
            m_EventCounter = eventCounter;
            m_Timestamp = timestamp;
            m_Resultinfo = resultinfo;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Count of SDAL-Calls since last new connection.
        /// </summary>
        public int EventCounter
        {
            get
            {
                return m_EventCounter;
            }
        }

        /// <summary>
        /// The parameter contains the time of availability of the current diagnostic data
        /// (in TIME_OF_DAY format).
        /// </summary>
        public DateTime Timestamp
        {
            get
            {
                return m_Timestamp;
            }
        }

        /// <summary>
        /// This parameter contains the success of getting the new data.
        /// </summary>
        public int Resultinfo
        {
            get
            {
                return m_Resultinfo;
            }
        }

        /// <summary>
        /// OnlineAccessResult of current status.
        /// </summary>
        public OnlineAccessResult OnlineAccessResult
        {
            get
            {
                // 0 means success. Any other value maps to NotFound.
                if (m_Resultinfo == 0)
                {
                    return new OnlineAccessResult() { ErrorCode = 0, ResultCode = Automation.DomainServices.OnlineErrorState.SuccessFul };
                }

                return new OnlineAccessResult() { ErrorCode = -1, ResultCode = Automation.DomainServices.OnlineErrorState.NotFound };
            }
        }

        /// <summary>
        /// Special error state.
        /// </summary>
        /// <remarks>
        /// Hook to inform the caller about a special error state<br></br>
        /// current only neccessary by handling of the different dll-versions<br></br>
        /// if this property is true then the caller makes not further requests to get new data because<br></br>
        /// no newer data available then for the last request
        /// </remarks>
        public bool SpecialErrorState
        {
            get
            {
                // Always false.
                return false;
            }
        } // specialErrorState

        #endregion
    }

    /// <summary>
    /// Provides data for a communication event.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2236:CallBaseClassMethodsOnISerializableTypes")]
    public sealed class CommunicationEventArgs : DiagnosticDataArgs
    {
        #region Fields

        private System.Collections.ArrayList m_ReadOnlyResultList;

        private readonly byte[] m_Buffer;

        #endregion

        //ctor 
        #region ctor

        /// <summary>
        /// Initializes a new instance of the CommunicationEventArgs class.
        /// </summary>
        /// <param name="eventCounter">Count of SDAL-Calls since last new connection.</param>
        /// <param name="result">Read byte-array.</param>
        /// <param name="timestamp">The parameter contains the time of availability of the current diagnostic data
        /// (in TIME_OF_DAY format).</param>
        /// <param name="diagnosticDataKindParameter">Array of parameter to identify kind of requested diagnostic data uint-parameter</param>
        /// <param name="OAMResult">Result Value of read operation</param>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Complex argument check")]
        public CommunicationEventArgs(int eventCounter, byte[] result, int OAMResult, DateTime timestamp, params uint[] diagnosticDataKindParameter)
            : base(eventCounter, timestamp, OAMResult)
        {
            DiagnosticDataKindParameter = diagnosticDataKindParameter;
            // The buffer is needed only on success. On failure it stays null, and the indexer
            // returns 0xFF.
            if (OAMResult == 0)
            {
                if (result == null)
                {
                    throw new System.ArgumentNullException("result");
                }

                // A copy, so later changes by the caller do not affect these args.
                m_Buffer = (byte[])result.Clone();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Array of parameter to identify kind of requested diagnostic data.
        /// </summary>
        public uint[] DiagnosticDataKindParameter { get; }

        ///<summary>
        /// Gets element of result on the specified index.
        /// </summary>
        /// <value>This instance[int index].</value>
        public byte this[int index]
        {
            get
            {
                // 0xFF marks out-of-range access or a missing buffer. It is not a valid read
                // value.
                if (this.Buffer == null || index < 0 || index >= this.Buffer.Length)
                {
                    return 0xFF;
                }

                return this.Buffer[index];
            }
        }

        /// <summary>
        /// Length of buffer
        /// </summary>
        public int Length
        {
            [DebuggerStepThrough]
            get
            {
                // Reports 0 on failure, even if a buffer exists.
                if (Resultinfo == 0 && Buffer != null)
                {
                    return Buffer.Length;
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets readonly version of the result buffer array.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Minimalistic", "M1004:OnlyNameParametersWithCamelCase", MessageId = "readOnlyResultList", Justification = "Buffer will be removed as Property in the future")]
        public System.Collections.ArrayList ResultReadOnlyList
        {
            [DebuggerStepThrough]
            get
            {
                if (m_ReadOnlyResultList == null)
                {
                    // Built once and cached. A null buffer gives an empty list.
                    m_ReadOnlyResultList = System.Collections.ArrayList.ReadOnly(Buffer == null ? new System.Collections.ArrayList() : new System.Collections.ArrayList(Buffer));
                }

                return m_ReadOnlyResultList;
            }
        }

        ///<summary>
        /// Gets the buffer.
        /// </summary>
        /// <value>The buffer.</value>
        public byte[] Buffer
        {
            [DebuggerStepThrough]
            get
            {
                return m_Buffer;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the diagnostic data kind parameter.
        /// </summary>
        /// <param name="nr">Nr of paramter uint.</param>
        /// <returns>0xFFFFFFFF, if no parameter is available</returns>
        public uint GetDiagnosticDataKindParameter(uint nr)
        {
            if (DiagnosticDataKindParameter != null && nr < DiagnosticDataKindParameter.Length)
            {
                return DiagnosticDataKindParameter[nr];
            }
            // uint.MaxValue marks a missing parameter.
            return uint.MaxValue;
        }

        #endregion Methods

    }
}
