/*
 * Drives a master-control session on a device through one ISymbols object, which is also cast to
 * ISymbolReader and ISymbolWriter for reads and writes. Start checks the observation symbol and
 * claims it by writing 12, then writes the monitoring time and starts cyclic writes of both
 * control words and a cyclic read of the observation symbol. While the session runs, a connection
 * abort or the observation value dropping to 0 calls Stop(false), which ends the cyclic transfers
 * and writes 0 back to the observation symbol. IsRunning is the state that Start, Stop and
 * IsPLCControl test.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online
{
    using System;
    using System.Collections.Generic;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;

    internal class MastercontrolController
    {
        /// <summary>
        /// Locked means the observation value read back was above 1, so no session was started;
        /// Success is also returned when a session is already running.
        /// </summary>
        internal enum StartCode
        {
            Success,
            Failed,
            Locked
        };

        #region Private members

        private ISymbols                    m_Symbols           = null;
        private System.EventHandler<System.EventArgs> m_EventHandler;
        private bool                        m_bIsRunning        = false;

        private Symbol                      m_ObservationSymbol = null;
        private Symbol                      m_CtlWord1           = null;
        private Symbol                      m_CtlWord2           = null;

        private List<Symbol>                m_SymbolsTowrite = null;

        private ISymbolReader               SymbolReader
        {
            get
            {
                return m_Symbols as ISymbolReader;
            }
        }

        private ISymbolWriter               SymbolWriter
        {
            get
            {
                return m_Symbols as ISymbolWriter;
            }
        }

        #endregion

        internal MastercontrolController(ISymbols symbols)
        {
            m_Symbols = symbols;
            m_CtlWord1 = m_Symbols.getSymbol(2, (ushort)OnlineSymbols.DevGaldaViaABltim3982);
            m_CtlWord2 = m_Symbols.getSymbol(2, (ushort)OnlineSymbols.DevGaldaViaABltim3983);
            // Both control words go into one list, and that same list is what Start hands to
            // WriteCyclic and what Stop hands to EndWriteCyclic.
            m_SymbolsTowrite = new List<Symbol>
                {
                    m_CtlWord1,
                    m_CtlWord2
                };
            m_ObservationSymbol = m_Symbols.getSymbol(2, (ushort)OnlineSymbols.DevGaldaViaABltim3980);
        }

        internal EventHandler<EventArgs> EventHandler
        {
            get { return m_EventHandler; }
            set { m_EventHandler = value; }
        }


        internal bool IsRunning
        {
            get { return m_bIsRunning; }
        }

        internal bool IsPLCControl
        {
            get
            {
                // True only while a session runs and the first value of the first control word
                // equals 1087 as judged by Utilities.EqualValue.
                return (m_bIsRunning && Utilities.EqualValue(m_CtlWord1.CurrentValues[0], 1087));
            }
        }

        internal UInt16 ControlWord1
        {
            get
            {
                if (m_CtlWord1.CurrentValues != null)
                {
                    return (UInt16)Symbol.ConvertTo(m_CtlWord1.DataType, m_CtlWord1.CurrentValues[0]);
                }
                return 0;
            }
            set
            {
                // Writes a two-element array with 0 in the second slot, the same layout Start
                // uses, and sends it synchronously; ControlWord2 uses the single CurrentValue and
                // an asynchronous write instead.
                m_CtlWord1.CurrentValues = new object[] { Symbol.ConvertTo(m_CtlWord1.DataType, value), 0 };
                SymbolWriter.WriteSync(m_CtlWord1);
            }
        }


        internal float ControlWord2
        {
            get
            {
                if (m_CtlWord2.CurrentValue != null)
                {
                    return (float)Symbol.ConvertTo(m_CtlWord2.DataType, m_CtlWord2.CurrentValue);
                }
                return 0.0f;
            }
            set
            {
                m_CtlWord2.CurrentValue = Symbol.ConvertTo(m_CtlWord2.DataType, value);
                SymbolWriter.WriteAsync(m_CtlWord2);
            }
        }

        /// <summary>
        /// SetPoint exposes the second control word symbol and StatusWord the first, the same
        /// symbols that ControlWord2 and ControlWord1 read and write.
        /// </summary>
        internal Symbol SetPoint
        {
            get
            {
                return m_CtlWord2;
            }
        }

        internal Symbol StatusWord
        {
            get
            {
                return m_CtlWord1;
            }
        }

        #region Start-processing

        internal StartCode Start(int monitoringTime)
        {
            StartCode startCode = StartCode.Success;

            if (m_bIsRunning == false)
            {
                // A null result from the synchronous read ends Start at once with Failed, which
                // also skips the EventHandler call at the end.
                if (SymbolReader.readSync(m_ObservationSymbol) == null)
                {
                    return StartCode.Failed;
                }

                if (m_ObservationSymbol.CurrentValues != null)
                {
                    Object symbolValue = Symbol.ConvertTo(m_ObservationSymbol.DataType, m_ObservationSymbol.CurrentValues[0]);
                    // A converted value of null, 0 or 1 lets this session claim control by writing
                    // 12; any larger value, for example 5, leaves the device untouched and yields
                    // Locked.
                    if (symbolValue == null || ((Int16)symbolValue) <= 1)
                    {
                        m_ObservationSymbol.CurrentValues = new object[] { Symbol.ConvertTo(m_ObservationSymbol.DataType, 12), 0 };
                        SymbolWriter.WriteSync(m_ObservationSymbol);
                        if (m_ObservationSymbol.LastAccessResult != Symbol.SymbolAccessResult.Success)
                        {
                            startCode = StartCode.Failed;
                        }

                        // Each later step runs only if the earlier writes succeeded, so a failed
                        // claim skips the monitoring time and the cyclic start, and IsRunning
                        // stays false.
                        if (startCode == StartCode.Success)
                        {
                            // Write monitoring-time
                            Symbol monitoringSymbol = m_Symbols.getSymbol(2, (UInt16)OnlineSymbols.DevGaldaViaABltim3984);
                            monitoringSymbol.CurrentValues = new object[] { Symbol.ConvertTo(monitoringSymbol.DataType, monitoringTime), 0 };
                            SymbolWriter.WriteSync(monitoringSymbol);
                            if (monitoringSymbol.LastAccessResult != Symbol.SymbolAccessResult.Success)
                            {
                                startCode = StartCode.Failed;
                            }
                        }

                        if (startCode == StartCode.Success)
                        {
                            // Setting value of controlword  
                            m_CtlWord1.CurrentValues = new object[] { Symbol.ConvertTo(m_CtlWord1.DataType, 0), 0 };

                            // The cyclic period is half the monitoring time, capped at 1000: 600
                            // gives 300, while 3000 gives 1500 and then 1000. The ushort cast
                            // keeps only the low 16 bits of the half.
                            ushort monitoringTimeCyclic = (ushort)((monitoringTime / 2));
                            SymbolWriter.WriteCyclic(m_SymbolsTowrite, (uint)Math.Min(1000, (int)monitoringTimeCyclic));

                            // Abort events from both reader and writer route to
                            // ConnectionAbortedHander, so a lost connection ends the session
                            // through Stop(false).
                            SymbolReader.ConnectionAbortedHander += new EventHandler(ConnectionAbortedHander);
                            SymbolWriter.ConnectionAbortedHander += new EventHandler(ConnectionAbortedHander);
                            startObservation();

                            // Set only after the cyclic transfers and the observation are in
                            // place.
                            m_bIsRunning = true;
                        }
                    }
                    else
                    {
                        startCode = StartCode.Locked;
                    }
                }
            }

            // Raised for Success, Failed after the first read, and Locked alike, and also when
            // Start is called while a session already runs.
            if (m_EventHandler != null)
                m_EventHandler.Invoke(this, new EventArgs());

            return startCode;
        }

        private void ConnectionAbortedHander(object sender, EventArgs e)
        {
            // Stop(false) does nothing if IsRunning is already false, so repeated aborts after a
            // stop change nothing.
            Stop(false);
        }

        private void startObservation()
        {
            m_ObservationSymbol.ValueChangedEvent += new EventHandler(MasterControlChanged);
            // Polls the observation symbol with period 1000; each change reaches
            // MasterControlChanged.
            SymbolReader.readCyclic(m_ObservationSymbol, 1000);
        }

        private void MasterControlChanged(object sender, EventArgs e)
        {
            // A missing value, or one that converts to 0, stops the session without force.
            if (m_ObservationSymbol.CurrentValues == null || ((Int16)Symbol.ConvertTo(m_ObservationSymbol.DataType, m_ObservationSymbol.CurrentValues[0])) == 0)
            {
                Stop(false);
            }
        }

        #endregion

        /// <summary>
        /// Forces MasterController to stop, even if he is not running anymore.
        /// </summary>
        /// <param name="force">True: MC will be stopped unconditionally</param>
        /// <returns>False if resetting the observation failed.</returns>
        internal bool Stop(bool force)
        {
            bool bResult = true;
            if ((m_bIsRunning == true) | force)
            {
                m_bIsRunning = false;

                // Only a non-forced stop unsubscribes the abort and change handlers and raises
                // EventHandler; a forced stop does neither but still runs the cleanup below.
                if (!force)
                {
                    SymbolWriter.ConnectionAbortedHander -= new EventHandler(ConnectionAbortedHander);
                    SymbolReader.ConnectionAbortedHander -= new EventHandler(ConnectionAbortedHander);
                    m_ObservationSymbol.ValueChangedEvent -= new EventHandler(MasterControlChanged);

                    if (m_EventHandler != null)
                        m_EventHandler.Invoke(this, new EventArgs());
                }

                if (m_ObservationSymbol != null)
                {
                    // Cyclic reading of the observation symbol ends before 0 is written back to it
                    // through a freshly fetched symbol.
                    SymbolReader.EndReadCyclic(m_ObservationSymbol);

                    // Reset observation
                    Symbol tmpSymbol = m_Symbols.getSymbol(2, (UInt16)OnlineSymbols.DevGaldaViaABltim3980);
                    tmpSymbol.CurrentValues = new object[] { 0, 0 };
                    SymbolWriter.WriteSync(tmpSymbol);
                    if (m_ObservationSymbol.LastAccessResult != Symbol.SymbolAccessResult.Success && m_ObservationSymbol.LastAccessResult != 0)
                    {
                        bResult = false;
                    }
                }

                if (m_SymbolsTowrite != null)
                {
                    SymbolWriter.EndWriteCyclic(m_SymbolsTowrite);
                }
            }

            return bResult;
        }
    }
}
