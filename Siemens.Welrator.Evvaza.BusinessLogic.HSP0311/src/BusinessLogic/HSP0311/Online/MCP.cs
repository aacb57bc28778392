/*
 * Controls a servo drive through a fixed set of drive symbols and tracks who has control. The
 * constructor looks up seven servo symbols and zeroes their local values; the typed properties
 * only change those cached values, and nothing reaches the drive until a read or write call.
 * TryRequestControl reads the control mode, writes a monitoring time, then requests control and
 * starts a one-second timer. Each tick writes speed and STW1, reads the control mode back and
 * moves the state between MCPControl and PLCControl. ExecuteCmd and ReleaseControl write the
 * control words directly, and every change of State zeroes the speed and raises StateChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Siemens.Automation.DomainServices;

using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online
{
    public class MCP
    {
        #region Attribute

        /// <summary>
        /// SymbolReader and SymbolWriter are as-casts of this same object, so it must implement
        /// both interfaces or those properties return null.
        /// </summary>
        private ISymbols    m_Symbols           = null;
        /// <summary>
        /// A Windows Forms timer, so its Tick handler runs on the thread whose message loop created
        /// it.
        /// </summary>
        private Timer       m_progressTimer     = null;

        /// <summary />
        private bool        m_Running           = false;
        /// <summary />
        private MCPState    m_OldState          = MCPState.Unknown;
        /// <summary />
        private MCPState    m_State             = MCPState.Unknown;

        #region Global symbols
        /// <summary />
        private readonly Symbol m_SymbolCtrlMode    = null;
        /// <summary />
        private readonly Symbol m_SymbolSTW1        = null;
        /// <summary />
        private readonly Symbol m_SymbolZSW1        = null;
        /// <summary />
        private readonly Symbol m_SymbolNomSpeed    = null;
        /// <summary />
        private readonly Symbol m_SymbolOperCmd     = null;
        /// <summary />
        private readonly Symbol m_SymbolMonitorTime = null;
        /// <summary />
        private readonly Symbol m_SymbolLDMState    = null;
        #endregion

        /// <summary />
        private readonly List<Symbol> m_UpdateSymbols = null;
        #endregion

        #region Events

        /// <summary />
        public event EventHandler<MCPEventArgs> StateChanged = null;

        #endregion

        /// <summary />
        public decimal NomSpeed
        {
            get
            {
                // This getter pattern applies to every numeric property here: a null value or a
                // failed conversion yields 0 instead of an exception.
                if (m_SymbolNomSpeed.CurrentValue != null)
                {
                    try
                    {
                        return Convert.ToDecimal(m_SymbolNomSpeed.CurrentValue);
                    }
                    catch (Exception) { }
                }
                return 0.0m;
            }
            set
            {
                // The setter converts to the symbol's own data type and changes only the cached
                // value; the drive sees it on the next timer tick or on an explicit write.
                m_SymbolNomSpeed.CurrentValue = Symbol.ConvertTo(m_SymbolNomSpeed.DataType, value);
            }
        }

        /// <summary />
        public UInt16 MonitorTime
        {
            get
            {
                if (m_SymbolMonitorTime.CurrentValue != null)
                {
                    try
                    {
                        return Convert.ToUInt16(m_SymbolMonitorTime.CurrentValue);
                    }
                    catch (Exception) { }
                }
                return (0);
            }
            set
            {
                m_SymbolMonitorTime.CurrentValue = Symbol.ConvertTo(m_SymbolMonitorTime.DataType, value);
            }
        }

        /// <summary />
        public Int16 STW1
        {
            get
            {
                if (m_SymbolSTW1.CurrentValue != null)
                {
                    try
                    {
                        return Convert.ToInt16(m_SymbolSTW1.CurrentValue);
                    }
                    catch (Exception) { }
                }
                return (0);
            }
            set
            {
                m_SymbolSTW1.CurrentValue = Symbol.ConvertTo(m_SymbolSTW1.DataType, value);
            }
        }

        /// <summary />
        public byte CtrlMode
        {
            get
            {
                if (m_SymbolCtrlMode.CurrentValue != null)
                {
                    try
                    {
                        return Convert.ToByte(m_SymbolCtrlMode.CurrentValue);
                    }
                    catch (Exception) { }
                }
                return (0);
            }
            set
            {
                m_SymbolCtrlMode.CurrentValue = Symbol.ConvertTo(m_SymbolCtrlMode.DataType, value);
            }
        }

        /// <summary />
        public UInt16 OperCmd
        {
            get
            {
                if (m_SymbolOperCmd.CurrentValue != null)
                {
                    try
                    {
                        return Convert.ToUInt16(m_SymbolOperCmd.CurrentValue);
                    }
                    catch (Exception) { }
                }
                return (0);
            }
            set
            {
                m_SymbolOperCmd.CurrentValue = Symbol.ConvertTo(m_SymbolOperCmd.DataType, value);
            }
        }

        /// <summary />
        public bool Running
        {
            get
            {
                return m_Running;
            }
            set
            {
                m_Running = value;
            }
        }

        /// <summary />
        public MCPState State
        {
            get
            {
                return m_State;
            }
            set
            {
                // A change raises StateChanged once and forces the speed to 0. Assigning
                // MCPControl on every tick fires only on the first tick after PLCControl, because
                // m_OldState then already holds MCPControl.
                m_State = value;
                if (m_State != m_OldState)
                {
                    NomSpeed = 0.0m;
                    if (StateChanged != null)
                    {
                        StateChanged(this, new MCPEventArgs(m_State));
                    }
                }
                m_OldState = m_State;
            }
        }

        /// <summary />
        public LDMState LDMState
        {
            get
            {
                LDMState ret = LDMState.INACTIVE;
                // Reads no value from the drive and only maps the cached one: 0, 1 and 2 map to
                // the three named states, any other number maps to FAILED, and null maps to
                // INACTIVE.
                if (m_SymbolLDMState.CurrentValue != null)
                {
                    switch (Convert.ToInt16(m_SymbolLDMState.CurrentValue))
                    {
                        case (0): ret = LDMState.INACTIVE;
                            break;
                        case (1): ret = LDMState.RUN;
                            break;
                        case (2): ret = LDMState.SUCCESS;
                            break;
                        default: ret = LDMState.FAILED;
                            break;
                    }
                }
                return ret;
            }
        }

        /// <summary />
        internal ISymbolReader SymbolReader
        {
            get
            {
                return m_Symbols as ISymbolReader;
            }
        }

        /// <summary />
        internal ISymbolWriter SymbolWriter
        {
            get
            {
                return m_Symbols as ISymbolWriter;
            }
        }

        /// <summary />
        private bool IsOnline
        {
            get
            {
                bool isOnline = false;
                // Without a state observer the drive counts as offline, so the read and write
                // calls that check IsOnline are skipped.
                if (m_Symbols.StateObserver != null)
                {
                    isOnline = (m_Symbols.StateObserver.DriveState & DriveState.Online) == DriveState.Online;
                }
                return isOnline;
            }
        }
        #region CTor

        /// <summary />
        internal MCP(ISymbols symbols)
        {
            m_Symbols = symbols;

            // These fields are readonly and set only here; each symbol is looked up by parameter
            // number for the servo drive object, and 0899 is the decimal literal 899 in C#.
            m_SymbolCtrlMode    = m_Symbols.GetSymbol(8980, (ushort) DOType.DOSERVO);
            m_SymbolSTW1        = m_Symbols.GetSymbol(8981, (ushort) DOType.DOSERVO);
            m_SymbolZSW1        = m_Symbols.GetSymbol(0899, (ushort) DOType.DOSERVO);
            m_SymbolNomSpeed    = m_Symbols.GetSymbol(8982, (ushort) DOType.DOSERVO);
            m_SymbolMonitorTime = m_Symbols.GetSymbol(8984, (ushort) DOType.DOSERVO);
            m_SymbolOperCmd     = m_Symbols.GetSymbol(8994, (ushort) DOType.DOSERVO);
            m_SymbolLDMState    = m_Symbols.GetSymbol(8993, (ushort) DOType.DOSERVO);

            m_UpdateSymbols = new List<Symbol>();
            m_UpdateSymbols.Add(m_SymbolNomSpeed);
            m_UpdateSymbols.Add(m_SymbolSTW1);

            // The tick handler is attached once here; starting and stopping observation only
            // starts and stops the timer.
            m_progressTimer         = new Timer();
            m_progressTimer.Interval = 1000;
            m_progressTimer.Tick    += OnProgressTimedEvent;

            // m_OldState equals m_State at this point, so no StateChanged event is raised during
            // construction; the property sets that follow only zero cached values.
            m_State                 = MCPState.PLCControl;
            m_OldState              = m_State;
            Running                 = false;
            MonitorTime             = 0;
            STW1                    = 0;
            NomSpeed                = 0.0m;
            CtrlMode                = 0;
            OperCmd                 = 0;
        }
        #endregion

        /// <summary />
        public MCPResult TryRequestControl(UInt16 monitorTime)
        {
            // RequestFailed stays the result if the read fails, its access result is not 255, or
            // either later write fails.
            MCPResult ret = MCPResult.RequestFailed;

            if ((SymbolReader.ReadSync(m_SymbolCtrlMode).ResultCode == OnlineErrorState.Done) &&
                (m_SymbolCtrlMode.LastAccessResult == 255))
            {
                // If the drive already reports 170, nothing is written and no observation starts.
                if (CtrlMode == 170/*Automation control and monitoring active*/)
                {
                    ret = MCPResult.AlreadyReleased;
                }
                else
                {
                    // Resetting m_OldState to Unknown makes the next State assignment raise
                    // StateChanged even if the state is the same as before.
                    m_OldState  = MCPState.Unknown;
                    // The monitoring time is at least 1000 ms: a request of 500 becomes 1000, and
                    // 3000 stays 3000.
                    MonitorTime = Math.Max((UInt16)1000, monitorTime);  // [ms]

                    // Stops a running timer and zeroes the cached speed and STW1 before the
                    // request is written.
                    stopObservation();

                    // The monitoring time must be written successfully before the request value 1
                    // is written, and observation starts only after both succeed. State is not set
                    // here; it becomes MCPControl on a later tick once the drive reports 170.
                    if ((SymbolWriter.WriteSync(m_SymbolMonitorTime).ResultCode == OnlineErrorState.Done) &&
                        (m_SymbolMonitorTime.LastAccessResult == 255))
                    {
                        CtrlMode = 1; //Automation control requested
                        if ((SymbolWriter.WriteSync(m_SymbolCtrlMode).ResultCode == OnlineErrorState.Done) &&
                            (m_SymbolCtrlMode.LastAccessResult == 255))
                        {
                            startObservation();
                            ret = MCPResult.Success;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary />
        public void ReleaseControl()
        {
            // Cached values are always zeroed, but the control mode and OperCmd are written only
            // when online. The method always ends with the timer stopped and the state PLCControl.
            NomSpeed = 0.0m;
            OperCmd = 0;
            CtrlMode = 2; //Automation control released

            if (IsOnline)
            {
                SymbolWriter.WriteSync(m_SymbolCtrlMode);
                SymbolWriter.WriteSync(m_SymbolOperCmd);
            }
            stopObservation();
            State = MCPState.PLCControl;
        }

        /// <summary />
        public void ExecuteCmd(MCPCommand cmd)
        {
            switch (cmd)
            {
                case MCPCommand.PWR_ON: // MCC Page PWR_ON is pressed
                    int maxRetries = 10;
                    // Writes 1150 and then polls ZSW1 bit 0 up to 10 times, sleeping 250 ms after
                    // each miss. Once the bit is set, 1151 is written and the loop ends. If the
                    // bit never appears, this blocks about 2.5 s and 1151 is never written.
                    WriteSTW1(1150);

                    //Some blocks like block 16 needs a few ms to react on the state changing of STW1...
                    do
                    {
                        maxRetries--;
                        if ((ReadZSW1() & 0x0001) == 1/*Bit0 - Ready to switch on*/)
                        {
                            WriteSTW1(1151);
                            maxRetries = 0;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(250);
                        }

                    } while (maxRetries > 0);
                    break;
                case MCPCommand.PWR_OFF: // MCC Page PWR_OFF is pressed
                    WriteSTW1(0);
                    break;
                case MCPCommand.OFF2: // MCC Page OFF2 is pressed
                    // The compound assignment clears bit 1 in the cached STW1 and passes the new
                    // value on while keeping the other bits, so 1151 (0x047F) becomes 1149
                    // (0x047D).
                    WriteSTW1(STW1 &= ~0x0002); //Clear b1/OFF2
                    break;
                case MCPCommand.OFF3: // MCC Page OFF3 is pressed
                    // Clears bit 2 in the same way, so 1151 (0x047F) becomes 1147 (0x047B).
                    WriteSTW1(STW1 &= ~0x0004); //Clear b2/OFF3
                    break;
                case MCPCommand.LDM_START:
                    // The speed is zeroed only in the cache, while OperCmd is written at once
                    // without an online check.
                    NomSpeed = 0.0m;
                    OperCmd      = 1;
                    SymbolWriter.WriteSync(m_SymbolOperCmd);
                    break;
                case MCPCommand.LDM_STOP:
                    NomSpeed = 0.0m;
                    OperCmd      = 0;
                    SymbolWriter.WriteSync(m_SymbolOperCmd);
                    break;
            }
            // After any command, this waits 100 ms and refreshes the cached ZSW1; the value it
            // returns is discarded.
            System.Threading.Thread.Sleep(100);
            ReadZSW1();
        }

        /// <summary />
        private void WriteSTW1(Int16 stw1)
        {
            // When offline, the value stays cached, and it still goes out with m_UpdateSymbols on
            // the next tick if observation is running.
            STW1 = stw1;
            if (IsOnline)
            {
                SymbolWriter.WriteSync(m_SymbolSTW1);
            }
        }

        /// <summary />
        private Int16 ReadZSW1()
        {
            // When offline, nothing is read and the last cached ZSW1 value is returned; a null
            // value or a failed conversion gives 0.
            if (IsOnline)
            {
                SymbolReader.ReadSync(m_SymbolZSW1);
            }

            Int16 value = 0;
            try
            {
                if (m_SymbolZSW1.CurrentValue != null)
                {
                    value = Convert.ToInt16(m_SymbolZSW1.CurrentValue);
                }
            }
            catch (Exception) { }

            return value;
        }

        /// <summary />
        public LDMState ReadLDMState()
        {
            // Refreshes the value when online, then maps it: a failed conversion leaves 0, which
            // maps to INACTIVE, and an unknown number such as 5 maps to FAILED.
            LDMState ret = LDMState.INACTIVE;
            if (IsOnline)
            {
                SymbolReader.ReadSync(m_SymbolLDMState);
            }
            if (m_SymbolLDMState.CurrentValue != null)
            {
                Int16 state = 0;
                try
                {
                    state = Convert.ToInt16(m_SymbolLDMState.CurrentValue);
                }
                catch (Exception) { }

                switch (state)
                {
                    case (0): ret = LDMState.INACTIVE;
                        break;
                    case (1): ret = LDMState.RUN;
                        break;
                    case (2): ret = LDMState.SUCCESS;
                        break;
                    default: ret = LDMState.FAILED;
                        break;
                }
            }
            return ret;
        }

        #region runtime

        /// <summary />
        private void startObservation()
        {
            // Does nothing while already running. The handlers are removed before they are added,
            // so repeated calls never attach them twice.
            if (false == Running)
            {
                // Zeroing the cached STW1 makes the first tick write 0.
                STW1 = 0;

                SymbolReader.ConnectionAbortedHander -= this.ConnectionAbortedHander;
                SymbolWriter.ConnectionAbortedHander -= this.ConnectionAbortedHander;

                SymbolReader.ConnectionAbortedHander += this.ConnectionAbortedHander;
                SymbolWriter.ConnectionAbortedHander += this.ConnectionAbortedHander;

                m_progressTimer.Stop();

                Running = true;

                m_progressTimer.Start();
            }
        }

        /// <summary />
        private void stopObservation()
        {
            // Does nothing unless running. The zeroed speed and STW1 stay in the cache only,
            // because the timer that would write them is stopped here.
            if (Running)
            {
                NomSpeed = 0.0m;
                STW1 = 0;

                SymbolReader.ConnectionAbortedHander -= this.ConnectionAbortedHander;
                SymbolWriter.ConnectionAbortedHander -= this.ConnectionAbortedHander;

                m_progressTimer.Stop();

                Running = false;
            }
        }

        /// <summary />
        void OnProgressTimedEvent(object sender, EventArgs e)
        {
            // Restarting the timer makes the next tick come one full interval after this tick
            // began.
            m_progressTimer.Stop();
            m_progressTimer.Start();

            // The control mode is read only if the write succeeded. r holds whichever call ran
            // last, so a failure of either one reaches the abort handler at the end.
            var r = SymbolWriter.WriteSync(m_UpdateSymbols);
            if (r.ResultCode == OnlineErrorState.Done)
            {
                r = SymbolReader.ReadSync(m_SymbolCtrlMode);
                if (r.ResultCode == OnlineErrorState.Done)
                {
                    if (m_SymbolCtrlMode.CurrentValue != null)
                    {
                        // Only 170 keeps or starts control, and only while the observer is online.
                        // With 0, any other value, or a null value, observation stops and the
                        // state becomes PLCControl. When 170 arrives while offline, both the state
                        // and the timer are left as they are.
                        switch (CtrlMode)
                        {
                            case 0:
                                stopObservation();
                                State = MCPState.PLCControl;
                                break;
                            case 170:
                                if (m_Symbols.StateObserver.IsOnline)
                                {
                                    startObservation();
                                    State = MCPState.MCPControl;
                                }
                                else
                                {
                                    //die Werte von ZSW1 werden nicht mehr gelesen
                                    //den Zustand übernehmen (kann Bedienfläche inkonsistent darstellen)
                                }
                                break;
                            default: // d.h. .. jeder andere Wert
                                stopObservation();
                                State = MCPState.PLCControl;
                                break;
                        }
                    }
                    else
                    {
                        stopObservation();
                        State = MCPState.PLCControl;
                    }
                }
            }

            if (r.ResultCode != OnlineErrorState.Done)
            {
                ConnectionAbortedHander(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Attached to both reader and writer while observation runs, and also called directly
        /// after a failed tick; it always ends in PLCControl.
        /// </summary>
        private void ConnectionAbortedHander(object sender, EventArgs e)
        {
            stopObservation();
            State = MCPState.PLCControl;
        }
        #endregion
    }
}
