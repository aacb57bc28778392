/*
 * Tracks a drive's state over an online connection by reading three symbols and folding their
 * values into a DriveState flag set. Start opens the background and online-interface connections
 * if needed, sets up the symbols, reads them once, subscribes to their value changes and to
 * connection aborts, and then starts cyclic reading. Cancel undoes those subscriptions, ends
 * cyclic reading and falls back to Offline. Value changes, aborts, Refresh and Cancel all pass
 * through setDriveState. setDriveState recomputes the state from the symbols' current values and
 * raises StateChangedHandler when the state changes or when it is forced.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions
{
	
	internal class StateObserver
	{
		private OnlineAccess m_OnlineAccess;
		private ISymbols m_Symbols;
		private Symbol m_OperatingModeSymbol;
		private Symbol m_ErrorSymbol;
		private Symbol m_SignalToRecord;

		private List<Symbol> m_SymbolsToRead = new List<Symbol>();
		private ISymbolReader m_SymbolReader;
		/// <summary>
		/// Last reported state; setDriveState compares against it, so StateChangedHandler fires
		/// only on a change unless forced.
		/// </summary>
		private DriveState m_DriveState = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.Offline;
		internal EventHandler<StateEventArg> StateChangedHandler;
		/// <summary>
		/// True only from the point in Start just before cyclic reading begins until the next
		/// Cancel; Start and Cancel branch on it.
		/// </summary>
		private bool m_bIsOnline;

		internal StateObserver(ISymbols symbols, ISymbolReader symbolReader)
		{
			m_Symbols = symbols;
			m_SymbolReader = symbolReader;
		}

		/// <summary>
		/// Same as Start: with null access it cancels, and when already online it only re-evaluates
		/// the state.
		/// </summary>
		internal void Refresh(OnlineAccess onlineAccess)
		{
			Start(onlineAccess);
		}

		internal void Start(OnlineAccess onlineAccess)
		{
			// A null access means disconnect, so observation is torn down.
			if(onlineAccess == null)
			{
				this.Cancel();
				return;
			}
			// Already observing: returning here avoids subscribing to the symbols a second time;
			// the state is only recomputed.
			if(m_bIsOnline)
			{
				this.setDriveState();
				return;
			}
			m_OnlineAccess = onlineAccess;
			// Both connection modes are requested only when the background connection is not
			// CONNECTED; if it is still not connected afterwards, Offline is reported and no
			// symbols are touched.
			if (onlineAccess.BackGroundConnection == null || onlineAccess.BackGroundConnection.State != Siemens.Automation.OnlineAccess.OnlineInterface.OamConnectionState.CONNECTED)
			{
				onlineAccess.getConnection(OnlineConnectionModes.BACKGROUND);
				onlineAccess.getConnection(OnlineConnectionModes.ONLINE_INTERFACE_MODE);
				if (onlineAccess.BackGroundConnection == null || onlineAccess.BackGroundConnection.State != Siemens.Automation.OnlineAccess.OnlineInterface.OamConnectionState.CONNECTED)
				{
					m_bIsOnline = false;
					this.setDriveState();
					return;
				}
			}
			this.m_OperatingModeSymbol = m_Symbols.getSymbol(2, 899);
			this.m_ErrorSymbol = m_Symbols.getSymbol(2, 2139);
			
			// A standalone symbol of the control unit (DO 1) built from the description of its
			// parameter 4730, not taken from the symbol list.
			this.m_SignalToRecord = new Symbol(null, true, m_Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4730], 1, 0, 1);
			
			// With the values nulled, DriveStateOnline treats each symbol as not yet read until a
			// read fills it in.
			m_OperatingModeSymbol.CurrentValue = null;
			m_ErrorSymbol.CurrentValue = null;
			m_SignalToRecord.CurrentValue = null;
			
			// This one list is handed to readSync, readCyclic and EndReadCyclic, and Cancel clears
			// it.
			m_SymbolsToRead.Add(m_OperatingModeSymbol);
			m_SymbolsToRead.Add(m_ErrorSymbol);
			m_SymbolsToRead.Add(m_SignalToRecord);

			// The first synchronous read happens before the handlers are attached, so it fills the
			// values without calling SymbolValueChanged.
			this.m_SymbolReader.readSync(m_SymbolsToRead);


				
			this.m_OperatingModeSymbol.ValueChangedEvent += this.SymbolValueChanged;
			this.m_ErrorSymbol.ValueChangedEvent += this.SymbolValueChanged;
			this.m_SignalToRecord.ValueChangedEvent += this.SymbolValueChanged;
		
			m_SymbolReader.ConnectionAbortedHander += this.ConnectionAborted;
			
			// Set before readCyclic so that a failing cyclic read makes Cancel take its full
			// unsubscribe path instead of its early return.
			m_bIsOnline = true;

			Siemens.Welrator.HwConfiguration.Diagnostic.Online.OnlineAccessResult err = m_SymbolReader.readCyclic(m_SymbolsToRead,1000);
			if(err.ResultCode != OnlineErrorState.OnlineOk)
			{
				this.Cancel();
			}
					
			// The reset plus the forced call means subscribers always get one event at the end of
			// Start, with Offline as the old state. If readCyclic failed, Cancel already ran and
			// this reports Offline to Offline.
			m_DriveState = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.Offline;
			this.setDriveState(true);
		}

		internal void Cancel()
		{
			if(!m_bIsOnline)
			{
				this.setDriveState();
				return;
			}
			// Skipped when Start returned before resolving the symbols; in every case the access
			// is dropped and Offline is reported.
			if (m_OnlineAccess != null)
			{
				this.m_OperatingModeSymbol.ValueChangedEvent -= this.SymbolValueChanged;
				this.m_ErrorSymbol.ValueChangedEvent -= this.SymbolValueChanged;
				this.m_SignalToRecord.ValueChangedEvent -= this.SymbolValueChanged;
				this.m_SymbolReader.ConnectionAbortedHander -= this.ConnectionAborted;
				// Ends cyclic reading while the list still holds the three symbols, before they
				// are nulled and the list cleared.
				m_SymbolReader.EndReadCyclic(m_SymbolsToRead);
				this.m_OperatingModeSymbol = null;
				this.m_ErrorSymbol = null;
				this.m_SignalToRecord = null;
				this.m_SymbolsToRead.Clear();
			}
			this.m_OnlineAccess = null;
			m_bIsOnline = false;

			this.setDriveState();
		}

		/// <summary>
		/// Offline when not online; otherwise DriveStateOnline builds the flags starting from None.
		/// </summary>
		internal void setDriveState(bool bforce = false)
		{
			bool hasTrace = false;
			DriveState ds_old = this.m_DriveState;

			DriveState ds_new = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.None;
			if (m_bIsOnline == false)
			{
				ds_new = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.Offline;
			}
			else
			{
				ds_new = this.DriveStateOnline(ds_new, hasTrace);
			}

			// Uses a non-short-circuit OR, and the handler receives the previous and the new state.
			if ((ds_new != this.m_DriveState) | bforce)
			{
				this.m_DriveState = ds_new;
				if (this.StateChangedHandler != null)
				{
					this.StateChangedHandler.Invoke(this, new StateEventArg(ds_old, ds_new));
				}
			}
		}

		/// <summary>
		/// ORs flags onto Online. For example, an operating-mode value of 0x0007 with bit 0x0200
		/// clear gives Online, ReadyTurnOn, ReadyToRun, Running and Commissioning. A value of
		/// 0x0201 gives Online and ReadyTurnOn only. A null value leaves just Online.
		/// </summary>
		private DriveState DriveStateOnline(DriveState ds, bool hasTrace)
		{
			ds |= Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.Online;

			int opMode;
			if(m_OperatingModeSymbol.CurrentValue != null)
			{
				// The value converted to INT is taken as a 16-bit short before the bit tests.
				opMode = (short)Symbol.ConvertTo(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.DriveSpecificType.INT, m_OperatingModeSymbol.CurrentValue);
			}
			else
			{
				opMode = 0;
			}

			if ((opMode & 0x01) == 0x01)
			{
				ds |= Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.ReadyTurnOn;
			}
			if ((opMode & 0x02) == 0x02)
			{
				ds |= Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.ReadyToRun;
			}
			if ((opMode & 0x04) == 0x04)
			{
				ds |= Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.Running;
			}
			// Bit 0x0800 also yields Running, so either 0x04 or 0x0800 sets that flag.
			if ((opMode & 0x0800) == 0x0800)
			{
				ds |= Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.Running;
}
			// Commissioning needs a value that has been read and has bit 0x0200 clear; the null
			// check keeps the 0 fallback from counting as Commissioning.
			if (((opMode & 0x0200) == 0) && (m_OperatingModeSymbol.CurrentValue != null))
			{
				ds |= Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.Commissioning;
			}

			// Fault comes from bit 3 of the error symbol's value, tested only once that value has
			// been read.
			if(m_ErrorSymbol.CurrentValue != null && Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.SymbolDescription.getBit(m_ErrorSymbol.CurrentValue, 3))
			{
				ds |= Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.Fault;
			}

			if (m_SignalToRecord.CurrentValue != null)
			{
				// Any trace value above zero sets HasTrace.
				hasTrace = Convert.ToUInt32(m_SignalToRecord.CurrentValue) > 0 ? true : false;
			}
			if (hasTrace == true)
			{
				ds |= Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.HasTrace;
			}

			return ds;
		}

		/// <summary>
		/// Every change of any of the three symbols recomputes the state; an event follows only if
		/// the state changes.
		/// </summary>
		private void SymbolValueChanged(object sender, EventArgs e)
		{
			this.setDriveState();
		}

		/// <summary>
		/// An aborted connection tears down observation exactly as Cancel does.
		/// </summary>
		private void ConnectionAborted(object sender, EventArgs e)
		{
			Cancel();
		}

		internal DriveState DriveState { get { return this.m_DriveState; } }
		internal bool OwnMasterControl { get; set; }
	}
}
