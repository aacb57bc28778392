using System.Threading;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    /// <summary>
    /// online connection service of Pnio type.
    /// </summary>
    internal class PnioConnectionService : IFC2OnlineConnectionService
    {
        #region Class level variables

        /// <summary>
        /// working context from host
        /// </summary>
        private readonly IWorkingContext m_WorkingContext;

        /// <summary>
        /// online taget
        /// </summary>
        private readonly ICoreObject m_OnlineTarget;

        /// <summary>
        /// connection serivce
        /// </summary>
        private IConnectionService m_connectionService;

        #endregion

        #region Class properties
        /// <summary>
        /// Dll Connection service.
        /// </summary>
        public IConnectionService ConnectionService
        {
            get
            {
                if (this.m_connectionService == null)
                {
                    // Loaded lazily on first access and cached for the life of this service.
                    this.m_connectionService = m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.ConnectionService") as IConnectionService;
                }

                return this.m_connectionService;
            }
        }

        /// <summary>
        /// Connection to online.
        /// </summary>
        internal IConnection Connection { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this connection (pnio connection to online) needs to disconnect
        /// </summary>
        private bool IsDisconnectionRequired
        {
            get
            {
                // Only a connection in the fully established state is disconnected.
                return (this.Connection != null) && (this.Connection.State == OamConnectionState.ConnectionEstablished);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this connection(pnio connection to online) state is invalid 
        /// </summary>
        private bool IsConnectionStateInvalid
        {
            get
            {
                // A connection that is in either the connection-established or
                // communication-established state counts as valid and is not reconnected.
                return (this.Connection != null) 
                    && (this.Connection.State != OamConnectionState.ConnectionEstablished) 
                    && this.Connection.State != OamConnectionState.CommunicationEstablished;
            }
        }

        /// <summary>
        /// Gets the connection specific data.
        /// </summary>
        private NameObjectCollection ConnectionSpecificData
        {
            get
            {
                NameObjectCollection connectionSpecificData = new NameObjectCollection();
                connectionSpecificData.Add("PnioEasySupervisor", true);
                // if this key is not part of namevalue collection it will throw invalid argument exception
                connectionSpecificData.Add("PnioApi", this.PnioApiValue);
                return connectionSpecificData;
            }
        }

        /// <summary>
        /// Gets the slot number of online target.
        /// </summary>
        public int SlotNumber
        {
            get
            {
                // The cast to IDeviceItemData is not null-checked, so a target without this
                // attribute set fails right here.
                IDeviceItemData deviceItemData = this.m_OnlineTarget.GetAttributeSet(typeof(IDeviceItemData)) as IDeviceItemData;
                return deviceItemData.PositionNumber;
            }
        }
       
        /// <summary>
        /// Gets the pnio data set control.
        /// </summary>
        private IOamPnioDataSetControl DataSetControl
        {
            get
            {
                // This assumes the connection is an IPnioConnection; with any other kind, or no
                // connection at all, this throws.
                return (this.Connection as IPnioConnection).Dataset;
            }
        }
        #endregion

        #region Implementation of IFC2OnlineConnectionService

        /// <summary>
        /// Gets pnio api value
        /// </summary>
        public int PnioApiValue
        {
            get
            {
                const int pnioApi = 14848;
                return pnioApi;
            }
        }

        /// <summary>
        /// Gets the subslot number.
        /// </summary>
        public int SubslotNumber
        {
            get
            {
                const int subslotnumber = 1;
                return subslotnumber;
            }
        }

        /// <summary>
        /// Gets the data set index.
        /// </summary>
        public int DataSetIndex
        {
            get
            {
                const int dataSetIndex = 47;
                return dataSetIndex;
            }
        }
        
        /// <summary>
        /// Gets a sleep time for read/write retry.
        /// </summary>
        public int SleepTime
        {
            get
            {
                const int sleepTime = 10;
                return sleepTime;
            }
        }

        /// <summary>
        /// Gets a retry count for read/write retry.
        /// </summary>
        public int RetryCount
        {
            get
            {
                const int retryCount = 1000;
                return retryCount;
            }
        }

        /// <summary>
        /// Gets the state conflict code for read/write retry operation.
        /// </summary>
        public int StateConflictCode
        {
            get
            {
                const int stateConflictCode = 181;
                return stateConflictCode;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PnioConnectionService" /> class.
        /// </summary>
        /// <param name="workingContext">Working context from host.</param>
        /// <param name="onlineTarget">Online target object.</param>
        public PnioConnectionService(IWorkingContext workingContext, ICoreObject onlineTarget)
        {
            m_WorkingContext = workingContext;
            m_OnlineTarget = onlineTarget;
        }

        /// <summary>
        /// Connects this connection service.
        /// </summary>
        /// <returns>Operation success or failure result</returns>
        public bool Connect()
        {
            try
            {
                if (this.Connection == null)
                {
                    // The first call creates a synchronous Pnio connection. Later calls only
                    // reconnect when the state is invalid.
                    this.Connection = ConnectionService.ConnectToOnline(this.m_OnlineTarget, "Pnio", OnlineConnectionModes.SynchronousAccess, null, this.ConnectionSpecificData);
                }
                else if (this.IsConnectionStateInvalid)
                {
                    this.Connection.Connect();
                }

                return true;
            }
            catch (ConnectException)
            {
                // Only a ConnectException is turned into false; any other exception propagates.
                return false;
            }
        }

        /// <summary>
        /// Disconnects this connection service.
        /// </summary>
        /// <returns>Operation success or failure result</returns>
        public bool Disconnect()
        {
            if (this.IsDisconnectionRequired)
            {
                this.Connection.Disconnect();
            }

            return true;
        }

        /// <summary>
        /// Releases connection
        /// </summary>
        /// <returns> operation sucess or failure</returns>
        public bool ReleaseConnection()
        {
            try
            {
                if (this.Connection != null)
                {
                    // The connection is closed before it is disposed, and the field is cleared
                    // afterwards so that the next Connect builds a new one.
                    this.ConnectionService.CloseConnection(this.Connection);
                    this.ConnectionService.DisposeConnection(this.Connection);
                    this.Connection = null;
                }
                return true;
            }
            catch (ConnectException)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the given data.
        /// </summary>
        /// <param name="dataBuffer">Data buffer to be written.</param>
        /// <param name="errorInfo">Outout error information.</param>
        /// <returns>Operation success or failure result</returns>
        public bool Write(byte[] dataBuffer, out byte[] errorInfo)
        {
            int internalRetryCount = 0;
            bool isRetryRequired = false;
            int errorCode;

            // Only a state-conflict error (code 181 in errorInfo[1]) is retried, at most 1000
            // times with 10 ms between tries, which comes to roughly 10 s. Any other error stops
            // after the first try. The sleep also runs after the final failure.
            do
            {
                errorCode = this.DataSetControl.WriteRaw(this.SlotNumber, this.SubslotNumber, this.DataSetIndex, dataBuffer, out errorInfo);

                if (errorCode == 0)
                {
                    break;
                }

                // When errorInfo is null, the retry flag keeps its previous value.
                if (null != errorInfo)
                {
                    isRetryRequired = (errorInfo[1] == this.StateConflictCode);
                }

                Thread.Sleep(this.SleepTime);
                ++internalRetryCount;
            }
            while ((internalRetryCount < this.RetryCount) && isRetryRequired);

            return errorCode == 0;
        }

        /// <summary>
        /// Reads the data to a given data buffer.
        /// </summary>
        /// <param name="dataBuffer">Data buffer to be filled with read data.</param>
        /// <param name="dataBufferLen">Length of the data buffer.</param>
        /// <param name="errorInfo">Output error information.</param>
        /// <returns>Operation success or failure result</returns>
        public bool Read(byte[] dataBuffer, ref long dataBufferLen, out byte[] errorInfo)
        {
            int internalRetryCount = 0;
            int errorCode;
            bool isRetryRequired;

            do
            {
                errorCode = this.DataSetControl.ReadRaw(this.SlotNumber, this.SubslotNumber, this.DataSetIndex, dataBuffer, out dataBufferLen, out errorInfo);
                
                if (errorCode == 0)
                {
                    break;
                }

                // Unlike Write, errorInfo is not null-checked here before it is indexed.
                isRetryRequired = (errorInfo[1] == this.StateConflictCode);

                Thread.Sleep(this.SleepTime);
                ++internalRetryCount;
            }
            while ((internalRetryCount < this.RetryCount) && isRetryRequired);

            return errorCode == 0;
        }
        #endregion
    }

}
