/*
 * Tracks the drive's connection and status as DriveState flags and reports every change through
 * StateChangedHandler with the old and new value. Start decides between online and offline from
 * the access object and the target's online state. When it goes online, it subscribes to
 * connection aborts, starts a cyclic read of the ZSW1 property adapter, and recomputes the flags
 * whenever that value changes. UpdateDriveState maps status-word bits to flags, and Cancel ends
 * the cyclic read and returns to Offline. ForceDriveState and the abort handler set a state
 * directly and always raise the event.
 */
using System;
using System.Collections.Generic;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online
{
    /// <summary>
    /// Carries the flags from before and after a change; both are set only in the constructor.
    /// </summary>
    internal class StateEventArg : System.EventArgs
    {
        private DriveState m_OldState;
        private DriveState m_NewState;

        internal DriveState OldState
        {
            get
            {
                return m_OldState;
            }
        }

        internal DriveState NewState
        {
            get
            {
                return m_NewState;
            }
        }

        internal StateEventArg(DriveState oldState, DriveState newState)
        {
            m_OldState = oldState;
            m_NewState = newState;
        }
    }

    internal class StateObserver
    {
        #region Attribute

        /// <summary />
        public event EventHandler<StateEventArg> StateChangedHandler;

        /// <summary />
        private OnlineAccess m_OnlineAccess = null;
        /// <summary />
        private ISymbols m_Symbols = null;
        private IPropertyAdapter m_OperatingModeSymbolMDD = null;
        private ISymbolReader m_SymbolReader = null;
        /// <summary>
        /// True once Start has subscribed and begun reading. While it is true, Start repeats none
        /// of that setup, and the IsOnline setter changes it without subscribing or reading.
        /// </summary>
        private bool m_IsOnlineObserver = false;
        internal bool IsOnline
        {
            get { return m_IsOnlineObserver; }
            set { m_IsOnlineObserver = value; }
        }
        /// <summary>
        /// Reused for each setup and cleared before the adapter is added, so the cyclic read always
        /// covers exactly one adapter.
        /// </summary>
        private List<IPropertyAdapter> m_SymbolsToReadMDD = new List<IPropertyAdapter>();

        /// <summary>
        /// Starts as Offline, and no event is raised until the first update or forced change.
        /// </summary>
        private DriveState m_DriveState = DriveState.Offline;

        #endregion Attribute

        #region CTor

        internal StateObserver(ISymbols symbols, ISymbolReader symbolReader)
        {
            m_Symbols = symbols;
            m_SymbolReader = symbolReader;
        }

        internal void Start(OnlineAccess onlineAccess)
        {
            m_OnlineAccess = onlineAccess;

            // A null access object means offline; the flags are recomputed, and an event is raised
            // only if they change.
            if (m_OnlineAccess == null)
            {
                m_IsOnlineObserver = false;
                UpdateDriveState();

                return;
            }

            if (m_IsOnlineObserver)
            {
                UpdateDriveState();

                return;
            }

            ICoreObject onlineTarget = onlineAccess.OnlineTarget;

            if (onlineTarget != null)
            {
                IGenericAttributeSet iGenericAttributeSet = onlineTarget.GetAttributeSet(typeof(IOnlineTargetData)) as IGenericAttributeSet;

                // A target whose online state is Updating is treated as offline and gets no
                // subscription or cyclic read.
                if ((iGenericAttributeSet != null) && ((TargetOnlineState)iGenericAttributeSet.GetAttribute("OnlineState") == TargetOnlineState.Updating))
                {
                    m_IsOnlineObserver = false;
                    UpdateDriveState();
                    return;
                }
            }

            m_SymbolReader.ConnectionAbortedHander += ConnectionAborted;
            m_IsOnlineObserver = true;

            m_OperatingModeSymbolMDD = m_Symbols.GetPropAdapt(
                "Id_p967_ZSW1",
                DOType.DOSERVO
                );

            if (m_OperatingModeSymbolMDD != null)
            {
                // Removing the handler before adding it keeps a repeated setup from attaching it
                // twice.
                m_OperatingModeSymbolMDD.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(PropAdaptValueChanged);
                m_OperatingModeSymbolMDD.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(PropAdaptValueChanged);

                m_SymbolsToReadMDD.Clear();
                m_SymbolsToReadMDD.Add(m_OperatingModeSymbolMDD);
                // If the cyclic read cannot start, Cancel ends it, clears the access object and
                // returns to Offline before the forced update below.
                if (m_SymbolReader.ReadCyclic(m_SymbolsToReadMDD, 1500).ResultCode != OnlineErrorState.Done)
                {
                    Cancel();
                }
            }

            // The forced update raises the event even when the flags did not change; after a
            // Cancel above, this is a second Offline event.
            UpdateDriveState(true);
        }

        internal void EndReadCycle()
        {
            if (m_OnlineAccess != null)
            {
                m_SymbolReader.EndReadCyclic(m_SymbolsToReadMDD);
            }
        }

        internal void Cancel()
        {
            // When not online, this only recomputes the flags, giving Offline with an event only
            // if they change.
            if (false == m_IsOnlineObserver)
            {
                UpdateDriveState();
                return;
            }
            else
            {
                EndReadCycle();
                m_OnlineAccess = null;
                m_IsOnlineObserver = false;

                UpdateDriveState();
            }
        }

        /// <summary>
        /// Unlike UpdateDriveState, this always raises the event, even when the new state equals
        /// the old one.
        /// </summary>
        public void ForceDriveState(DriveState state)
        {
            DriveState oldState = m_DriveState;
            m_DriveState = state;
            if (null != StateChangedHandler)
            {
                StateChangedHandler(this, new StateEventArg(oldState, state));
            }
        }

        #endregion CTor

        #region runtime

        private void UpdateDriveState(bool bforce=false)
        {
            DriveState oldState = m_DriveState;
            DriveState newState = DriveState.None;
            // Offline yields exactly the Offline flag; online yields Online plus one flag per set
            // status bit among bits 0 to 3 and bit 15.
            if (false == m_IsOnlineObserver)
            {
                newState = DriveState.Offline;
            }
            else
            {
                newState |= DriveState.Online;
                UInt16 operatingMode = 0;
                // A missing adapter or a null value leaves the word at 0, giving just Online. A
                // word of 0x8005 gives Online, ReadyTurnOn, Running and SafetyMsg.
                if (m_OperatingModeSymbolMDD != null)
                {
                    if (m_OperatingModeSymbolMDD.PropertyValue != null)
                    {
                        operatingMode = Convert.ToUInt16(m_OperatingModeSymbolMDD.PropertyValue);
                    }
                }

                if ((operatingMode & 0x0001) == 1/*Bit0 - Ready to switch on*/)
                {
                    newState |= DriveState.ReadyTurnOn;
                }
                if ((operatingMode & 0x0002) == 2/*Bit1 - Ready to runn*/)
                {
                    newState |= DriveState.ReadyToRun;
                }
                if ((operatingMode & 0x0004) == 4/*Bit2 - Running*/)
                {
                    newState |= DriveState.Running;
                }
                if ((operatingMode & 0x0008) == 8/*Bit3 - Fault  present*/)
                {
                    newState |= DriveState.Fault;
                }
                if ((operatingMode & 0x8000) == 0x8000/*Bit15 - SM pass */)
                {
                    newState |= DriveState.SafetyMsg;
                }
            }

            // The non-short-circuit | means that either a real change or the force flag raises the
            // event.
            if ((newState != m_DriveState)| bforce)
            {
                m_DriveState = newState;
                if (null != StateChangedHandler)
                {
                    StateChangedHandler(this, new StateEventArg(oldState, m_DriveState));
                }
            }
        }

        /// <summary>
        /// True only when every requested flag is set: asking for Online and Running while the
        /// state is only Online gives false.
        /// </summary>
        public bool CheckDriveState(DriveState state)
        {
            return ((m_DriveState & state) == state);
        }

        internal DriveState DriveState
        {
            get
            {
                return m_DriveState;
            }

            // Assigns the state without raising any event.
            set
            {
                m_DriveState = value;
            }
        }

        internal OnlineAccess OnlineAccess
        {
            get
            {
                return m_OnlineAccess;
            }
        }

        #endregion runtime

        /// <summary>
        /// Only the reported state changes to Offline. m_IsOnlineObserver stays true and the cyclic
        /// read is not ended, so a later value change recomputes the online flags.
        /// </summary>
        private void ConnectionAborted(object sender, EventArgs e)
        {
            ForceDriveState(DriveState.Offline);
        }
        /// <summary>
        /// Every adapter value change recomputes the flags, and the event is raised only if they
        /// differ from the current state.
        /// </summary>
        private void PropAdaptValueChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            UpdateDriveState();
        }
    }
}
