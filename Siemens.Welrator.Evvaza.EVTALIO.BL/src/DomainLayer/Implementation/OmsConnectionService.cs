/*
 * Reads and writes one data record on a device's CPU over an OMS connection. Connect opens the
 * connection through the lazily loaded ConnectionService, or reconnects an existing one. It must
 * run before Read or Write, because both return false while Connection is null. Both build a
 * two-element address, a fixed first element plus DsNumber, and send it to a Rid derived from the
 * configuration's logical address. ReleaseConnection closes, disposes and clears the connection,
 * so a later Connect opens a fresh one.
 */
using System;
using System.Threading;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Utilities;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    internal class OmsConnectionService : IFC2OnlineConnectionService
    {
        private readonly IWorkingContext m_WorkingContext;
        private readonly ICoreObject m_CoreObject;
        /// <summary>
        /// Fetched from the core object again on each access rather than stored.
        /// </summary>
        internal IConfigObject ConfigObject => m_CoreObject.GetConfigObject();
        /// <summary>
        /// Set only by Connect and cleared by ReleaseConnection; null means no connection is open.
        /// </summary>
        internal IConnection Connection { get; private set; }
        private IConnectionService m_connectionService;
        public IConnectionService ConnectionService
        {
            get
            {
                // Loaded on first use and cached. If the load yields null, the field stays null
                // and the next access tries to load it again.
                m_connectionService ??=
                    m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.ConnectionService") as IConnectionService;
                return m_connectionService;
            }
        }
        private const int DsNumber = 47;
        private const int ReadDelay = 1000;
        public OmsConnectionService(IWorkingContext workingContext, ICoreObject coreObject)
        {
            m_WorkingContext = workingContext;
            m_CoreObject = coreObject;
        }

        /// <summary>
        /// True for a connection that exists but is neither connected nor reconnecting. Connect
        /// then calls Connection.Connect on it instead of building a new one.
        /// </summary>
        private bool IsConnectionStateInvalid => Connection != null && Connection.State != OamConnectionState.Connect &&
                                                 Connection.State != OamConnectionState.Reconnect;

        private bool IsDisconnectionRequired => Connection != null && Connection.State == OamConnectionState.Connect;

        public bool Connect()
        {
            try
            {
                if (Connection == null)
                {
                    // Without a CPU in the configuration, no connection is attempted and Connect
                    // returns false.
                    var cpu = (IConfigBase)ConfigObject.GetCpu();
                    if (cpu == null)
                        return false;

                    // The cast requires an IOMSConnection, because the read and write paths use
                    // its ClientSession.
                    Connection = (IOMSConnection)ConnectionService.ConnectToOnline(cpu.CoreObject, "OMS", OnlineConnectionModes.None, null);
                }
                else if (IsConnectionStateInvalid)
                {
                    Connection.Connect();
                }
            }
            catch (ConnectException)
            {
                // Only ConnectException becomes false; any other exception propagates to the
                // caller.
                return false;
            }

            // Also reached when the connection is already connected or reconnecting, in which case
            // nothing is done.
            return true;
        }

        public bool Disconnect()
        {
            // Only a connection in the Connect state is disconnected. The Connection object is
            // kept, so Connect can later reconnect it. The method always returns true.
            if (IsDisconnectionRequired)
                Connection.Disconnect();
            return true;
        }

        public bool Read(byte[] dataBuffer, ref long dataBufferLen, out byte[] errorInfo)
        {
            // errorInfo is always empty on return, so a failure shows only through the false
            // result.
            errorInfo = new byte[0];
            if (ConfigObject != null)
            {
                var addressList = new uint[2];
                // The first address element is 2371 for reading and 2372 in Write; the second is
                // the record number.
                addressList[0] = 2371;
                addressList[1] = DsNumber;
                var data = ReadDataRecordOMSInt(addressList);

                if (data != null)
                {
                    // A record longer than the caller's buffer is truncated. For example, a
                    // 300-byte record read into a 240-byte buffer copies 240 bytes and sets
                    // dataBufferLen to 240.
                    var count = Math.Min(data.Length, dataBuffer.Length);
                    Array.Copy(data, dataBuffer, count);
                    dataBufferLen = count;
                    return true;
                }
            }
            return false;
        }

        public bool ReleaseConnection()
        {
            try
            {
                // Releasing when no connection exists counts as success.
                if (Connection == null) 
                    return true;
                ConnectionService.CloseConnection(Connection);
                ConnectionService.DisposeConnection(Connection);
                // Cleared after close and dispose, so the next Connect opens a new connection
                // instead of reusing the disposed one.
                Connection = null;
            }
            catch (ConnectException)
            {
                return false;
            }
            return true;
        }

        public bool Write(byte[] dataBuffer, out byte[] errorInfo)
        {
            errorInfo = new byte[0];
            bool success = false;
            if (ConfigObject != null)
            {
                var addressList = new uint[2];
                addressList[0] = 2372;
                addressList[1] = DsNumber;
                success = WriteDataRecordOMSInt(addressList, dataBuffer);
            }
            return success;
        }

        private bool WriteDataRecordOMSInt(uint[] addressList, byte[] toWrite)
        {
            // A null buffer throws here, while a missing connection only returns false below.
            if (toWrite == null)
                throw new ArgumentNullException(nameof(toWrite), "toWriteData is null!");
            var result = false;

            if (Connection == null)
                return result;

            var validTo = new Value();
            validTo.SetEmptyValueScalar(ScalarValueType.Long);
            var clientSession = ((IOMSConnection)Connection).ClientSession;
            var dataRecord = new Blob();
            dataRecord.SetData(toWrite);
            var valueToWrite = new Value();
            validTo.SetValue(dataRecord);
            int computedOffset = -1;
            var pltResults = new global::Siemens.Automation.OMSPlus.Managed.Object();
            // The record bytes are wrapped in a Blob set into validTo, which is the value passed
            // to the remote call. Only the returned Error decides the result.
            Error error = clientSession.SetVariableSubrangeRemote(GetRid(), addressList, validTo, 1, ref computedOffset);

            if (error.Failed == false)
            {
                result = true;
            }

            // The wrapper objects created above are disposed on both the success and the failure
            // path.
            dataRecord.Dispose();
            valueToWrite.Dispose();
            pltResults.Dispose();
            validTo.Dispose();
            return result;
        }

        private byte[] ReadDataRecordOMSInt(uint[] addressList)
        {
            byte[] result = null;
            if (Connection == null)
                return result;

            Error error;

            var clientSession = ((IOMSConnection)Connection).ClientSession;
            int computedOffset = -1;
            var pltValues = new Value();
            // Makes up to 10 attempts. The loop breaks once the value, its Blob and its bytes are
            // all obtained; otherwise it waits ReadDelay (1000 ms) before retrying. A record that
            // never arrives therefore costs about 10 seconds and yields null.
            for (int iteration = 0; iteration < 10; iteration++)
            {
                error = clientSession.GetVariableSubrangeRemote(GetRid(), addressList, ref pltValues, ref computedOffset);
                if (error.Succeeded)
                {
                    var parameterValue = new Blob();
                    error = pltValues.GetValue(ref parameterValue);

                    if (error.Succeeded)
                    {
                        var tmp = new byte[0];
                        error = parameterValue.GetData(ref tmp);

                        if (error.Succeeded)
                        {
                            // A successful read with no data gives an empty array rather than
                            // null, so Read still succeeds with a length of 0.
                            if (tmp == null)
                            {
                                result = new byte[0];
                                break;
                            }
                            result = tmp;
                            break;
                        }

                        result = null;
                    }
                    else
                    {
                        result = null;
                    }

                    parameterValue.Dispose();
                }
                else
                {
                    result = null;
                }

                Thread.Sleep(ReadDelay);
            }


            pltValues.Dispose();
            return result;
        }
        private Rid GetRid()
        {
            // GetLaddr returns 0 when there is no configuration object.
            long laddr = GetLaddr(ConfigObject);
            // A fixed base is added and the sum is cut to 32 bits by the uint cast. For example,
            // laddr 0x100 gives a Rid of 0x88E10100.
            laddr += 0x88E10000;
            var rid = new Rid((uint)laddr);
            return rid;
        }

        /// <summary>
        /// Tries LaddrOfLineProxy, then LaddrOfIOSubmodule, then Laddr, and keeps the first read
        /// whose access code is okay. The code is reset before each retry so that only the latest
        /// read is checked.
        /// </summary>
        private long GetLaddr(IConfigObject offlineObject)
        {
            long result = 0;

            if (offlineObject == null)
                return result;

            var code = new AttributeAccessCode();
            result = offlineObject.AttributeAccess.GetAnyAttribute<long>("LaddrOfLineProxy", code, 0);
            if (!code.IsOkay)
            {
                code.Reset();
                result = offlineObject.AttributeAccess.GetAnyAttribute<long>("LaddrOfIOSubmodule", code, 0);
            }
            if (!code.IsOkay)
            {
                code.Reset();
                result = offlineObject.AttributeAccess.GetAnyAttribute<long>("Laddr", code, 0);
            }
            return result;
        }
    }
}
