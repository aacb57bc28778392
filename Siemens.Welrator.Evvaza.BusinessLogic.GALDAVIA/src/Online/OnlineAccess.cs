/*
 * Opens, reuses and releases two connections to a single online target: a normal one and a
 * background-monitoring one, both requested with the "SPS7" string. The constructor only stores
 * the working context and target. The connection service and thread synchronizer are fetched from
 * the context's DlcManager when first needed. getConnection routes Connect onto the synchronizer's
 * thread when required, and TryConnect connects the background connection on the calling thread
 * and reports its state. Both create a connection only if none is stored, and then connect it
 * unless it is already connected or initializing. releaseConnection closes, disposes and forgets a
 * stored connection, so the next connect request obtains a fresh one.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using System.ComponentModel;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online
{
    /// <summary>
    /// Handles Online connection establishment and holds the connection interfaces
    /// </summary>
    internal class OnlineAccess
    {
        #region Data Members

        /// <summary>
        /// Source of the DlcManager used by ConnectionService and ThreadSynchronizer, so every
        /// connection operation depends on it.
        /// </summary>
        private IWorkingContext m_WorkingContext;
        private const string ConnectionServiceId = "Siemens.Automation.DomainServices.ConnectionService";
        /// <summary>
        /// Null means no connection has been created for normal mode yet, or it was released by
        /// releaseConnection.
        /// </summary>
        private IConnection m_NormalConnection;
        /// <summary>
        /// Kept separate from the normal connection, so the two modes never share one connection
        /// object.
        /// </summary>
        private IConnection m_BackGroundConnection;
       
        private ICoreObject m_OnlineTarget;

        private ISynchronizeInvoke m_Synchronizer;

       

        internal IConnection NormalConnection
        {
            get { return m_NormalConnection; }
        }

        internal IConnection BackGroundConnection
        {
            get { return m_BackGroundConnection; }
        }

        internal IConnectionService ConnectionService
        {
            get
            {
                // Not cached, so the service is loaded again on every access; because of "as", a
                // loaded object that is not an IConnectionService yields null instead of an
                // InvalidCastException.
                return m_WorkingContext.DlcManager.Load(ConnectionServiceId) as IConnectionService;
            }
        }

        internal ICoreObject OnlineTarget
        {
            get { return m_OnlineTarget; }
        }




        //Used for Synchronizing Calls through the Main Thread
        public ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                // Loaded once and then reused for every later call on this instance.
                if(m_Synchronizer==null)
                {

                    m_Synchronizer =
                        (ISynchronizeInvoke)m_WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer",
                                                         true);
                }
                return m_Synchronizer;
            }
        }
        #endregion
                    
        #region	Constructors
        internal OnlineAccess
                            (
                             IWorkingContext workingContext,
                             ICoreObject onlineTarget
                             )
        {

            m_WorkingContext = workingContext;
            m_OnlineTarget = onlineTarget;
        }
        #endregion

        #region Public Methods
       


       

        internal void RegisterForConnectionState(ConnectionStateCallback ConnectionStatecallback)
        {
            // Uses the same target and "SPS7" string as the connections, so the callback hears
            // about that connection; UnRegisterForConnectionState must receive the same callback
            // instance to remove it.
            ConnectionService.RegisterForConnectionState(m_OnlineTarget,
                                                          "SPS7",
                                                          ConnectionStatecallback);

        }

        internal void UnRegisterForConnectionState(ConnectionStateCallback ConnectionStatecallback)
        {
            ConnectionService.UnRegisterForConnectionState(m_OnlineTarget,
                                                            "SPS7",
                                                            ConnectionStatecallback);
        }


        /// <summary>
        /// This method gets the connection interface
        /// </summary>
        internal void getConnection(OnlineConnectionModes mode)
        {

            // Wrapping Connect in a delegate lets it be passed to ISynchronizeInvoke.Invoke, which
            // takes a Delegate plus an object array of arguments.
            getConnectionDelegate getConnectionSync = Connect;

            if (ThreadSynchronizer.InvokeRequired)
            {
                //this method may be called from synchronous event handler methods,
                //so it is invoked explicitly on the Main Thread
                object[] args = new object[] { mode };

                // ISynchronizeInvoke.Invoke waits for Connect to finish on the synchronizer's
                // thread, so the connection fields are already set when getConnection returns.
                ThreadSynchronizer.Invoke(getConnectionSync, args);

            }
            else
            {

                // Already on the synchronizer's thread, so Connect runs directly; invoking through
                // the synchronizer from here is not needed.
                getConnectionSync(mode);

            }
        }
        #endregion

        #region Private Methods
        //Delegate method

        private delegate void getConnectionDelegate(OnlineConnectionModes mode);
        private void Connect(OnlineConnectionModes mode)
        {

            try
            {
                //Connection Established in Normal Mode
                if (mode == OnlineConnectionModes.Normal)
                {
                    // Creating the connection only when the field is null means repeated calls
                    // reuse one connection object rather than asking the service for another.
                    if (this.m_NormalConnection == null)
                    {
                        this.m_NormalConnection = ConnectionService.Connect
                                                           (
                                                             m_OnlineTarget,
                                                             "SPS7",
                                                             mode,
                                                             null
                                                           );
                    }

                    // Skipping Connect while the state is Connected or Initializing keeps a second
                    // call from starting another attempt; any other state, such as Disconnected,
                    // triggers a new Connect on the existing object.
                    if (this.m_NormalConnection != null &&
                          this.m_NormalConnection.State != OamConnectionState.Connected &&
                          this.m_NormalConnection.State != OamConnectionState.Initializing)
                        this.m_NormalConnection.Connect();
                    
                }
                //Connection Established in Background Mode for Connection Monitoring
                if (mode == OnlineConnectionModes.BackgroundMonitoring)
                {
                    // A mode other than Normal or BackgroundMonitoring matches neither branch and
                    // leaves both fields untouched.
                    if (this.m_BackGroundConnection == null)
                    {
                        this.m_BackGroundConnection = ConnectionService.Connect
                                                           (
                                                             m_OnlineTarget,
                                                              "SPS7",
                                                             mode,
                                                             null
                                                           );
                    }

                    if (this.m_BackGroundConnection != null && 
                        this.m_BackGroundConnection.State != OamConnectionState.Connected &&
                        this.m_BackGroundConnection.State != OamConnectionState.Initializing)
                        this.m_BackGroundConnection.Connect();
                    
                }

            }
            catch (ArgumentNullException ane)
            {
                // The listed exceptions are handed to ExceptionHelper and not rethrown, so
                // getConnection gives no sign of failure; callers must read the connection
                // property and its State.
                ExceptionHelper.handleException(ane);
            }
            catch (ArgumentException aex)
            {
                // ArgumentNullException is caught above because it derives from ArgumentException,
                // and C# rejects a base-class catch placed before a derived one.
                ExceptionHelper.handleException(aex);
            }
            catch (InvalidOperationException ioe)
            {
                ExceptionHelper.handleException(ioe);
            }
            catch (NotSupportedException nse)
            {
                ExceptionHelper.handleException(nse);
            }
            catch (CoreObjectNotSupportedByServiceException cons)
            {
                ExceptionHelper.handleException(cons);
            }
            catch (AddressNotFoundException addne)
            {
                ExceptionHelper.handleException(addne);
            }
            catch (ConnectException ce)
            {
                ExceptionHelper.handleException(ce);
            }
        }
        /// <summary>
        /// Establishes the background monitoring connection if needed and returns its state
        /// </summary>
        /// <returns></returns>
        internal OamConnectionState TryConnect()
        {
            // Unlike getConnection, this always uses BackgroundMonitoring mode and runs on the
            // calling thread without going through ThreadSynchronizer.
            try
            {
                if (this.m_BackGroundConnection == null)
                {
                    this.m_BackGroundConnection = this.ConnectionService.Connect
                                                (
                                                  m_OnlineTarget,
                                                   "SPS7",
                                                  OnlineConnectionModes.BackgroundMonitoring,
                                                  null
                                                );
                }
                // After this step the method returns the connection's current State, for example
                // Initializing right after Connect starts. If the service returned null, it
                // reports Connecting.
                if (this.m_BackGroundConnection != null &&
                    this.m_BackGroundConnection.State != OamConnectionState.Connected &&
                    this.m_BackGroundConnection.State != OamConnectionState.Initializing)
                    this.m_BackGroundConnection.Connect();

            }
            catch (ArgumentNullException ane)
            {
                ExceptionHelper.handleException(ane);
                
                // Every handled failure reports Disconnected, whatever state a previously stored
                // connection may be in.
                return OamConnectionState.Disconnected;
            }
            catch (ArgumentException aex)
            {
                ExceptionHelper.handleException(aex);
                return OamConnectionState.Disconnected;
            }
            catch (InvalidOperationException ioe)
            {
                ExceptionHelper.handleException(ioe);
                return OamConnectionState.Disconnected;
            }
            catch (NotSupportedException nse)
            {
                ExceptionHelper.handleException(nse);
                return OamConnectionState.Disconnected;
            }
            catch (CoreObjectNotSupportedByServiceException cons)
            {
                ExceptionHelper.handleException(cons);
                return OamConnectionState.Disconnected;
            }
            catch (AddressNotFoundException addne)
            {
                ExceptionHelper.handleException(addne);
                return OamConnectionState.Disconnected;
            }
            catch (ConnectException ce)
            {
                ExceptionHelper.handleException(ce);
                return OamConnectionState.Disconnected;
            }

            //Return the State
            if (m_BackGroundConnection != null)
                return m_BackGroundConnection.State;
            else
                return OamConnectionState.Connecting;
        }

        /// <summary>
        /// Closes and then disposes the stored connection for the given mode; a mode with no stored
        /// connection does nothing.
        /// </summary>
        internal void releaseConnection(OnlineConnectionModes mode)
        {
            try
            {
                if (mode == OnlineConnectionModes.Normal)
                {
                    if (this.m_NormalConnection != null)
                    {
                        // The connection is closed before it is disposed. Clearing the field
                        // afterwards makes the next Connect or TryConnect request a new connection
                        // from the service.
                        ConnectionService.CloseConnection(m_NormalConnection);
                        ConnectionService.DisposeConnection(m_NormalConnection);
                        m_NormalConnection = null;
                    }
                }
                if (mode == OnlineConnectionModes.BackgroundMonitoring)
                {
                    if (this.m_BackGroundConnection != null)
                    {
                        // Background release mirrors the normal branch, so releasing one mode
                        // leaves the other connection open.
                        ConnectionService.CloseConnection(m_BackGroundConnection);
                        ConnectionService.DisposeConnection(m_BackGroundConnection);
                        m_BackGroundConnection = null;
                    }
                }
                
            }
            catch (ArgumentException aex)
            {
                // If CloseConnection throws, DisposeConnection and the null assignment are
                // skipped, so the field still holds the old connection, and later connect calls
                // reuse it rather than creating a new one.
                ExceptionHelper.handleException(aex);
            }
            catch(ObjectDisposedException ode)
            {
                ExceptionHelper.handleException(ode);
            }
            
        }
        #endregion
        

    }

}
