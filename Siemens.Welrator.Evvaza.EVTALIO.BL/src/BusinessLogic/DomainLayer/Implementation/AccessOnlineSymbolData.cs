/*
 * Reads and writes drive symbols, by name or by number, through a mediator that is built on first
 * use. It also runs command sequences that write symbol values and then poll them until the device
 * clears them. Every operation stops connection logging first, and PostOperation then releases the
 * connection and restarts logging, usually from a finally block. Alarm and fault queries pass this
 * object to AlarmInfo or FaultInfo. A static flag shared by all instances records whether the last
 * symbol read hit a connection error, so the connection-failed message appears once per run of
 * failures rather than on every read.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation
{
	using System;
	using System.Collections.Generic;

	using Siemens.Automation.Basics ;
	using Siemens.Automation.CommonServices;
   using Siemens.Automation.DomainServices.ConnectionService.Private;
	using Siemens.Automation.FrameApplication;
	using Siemens.Automation.FrameApplication.TaskCards;
	using Siemens.Automation.OnlineAccess.OnlineInterface;
	using Siemens.Automation.ObjectFrame;
	using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
	using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation;
	using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
	using Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services;
	using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

	using Alarm = Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces.Alarm;
	using IResult = Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces.IResult;
	using Fault = Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces.Fault;
	using IFaultInfo = Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces.IFaultInfo;
	using IAccessOnlineSymbolData = Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces.IAccessOnlineSymbolData;
	using IFC2Mediator = Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces.IFC2Mediator;
	using IAlarmInfo = Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces.IAlarmInfo;

	internal class AccessOnlineSymbolData : IAccessOnlineSymbolData
	{
		#region Constants

		/// <summary>
		/// The restore loops run i from 0 to 150 inclusive, so they poll up to 151 times with a
		/// CONST_SLEEP_TIME sleep before each poll, about 15 seconds plus read time.
		/// </summary>
		private const int CONST_RESTORE_FACTORY_SETTINGS_TIMEOUT = 150;
		private const int CONST_SLEEP_TIME = 100;

		/// <summary>
		/// An instance readonly field rather than a const, unlike the two above; only ForceRamToRom
		/// reads it.
		/// </summary>
		private readonly int CONST_RAM_TO_ROM_TIMEOUT = 90;

		#endregion

		#region _____ Fields ______

		private const string FeedbackServiceId = "Siemens.Automation.CommonServices.FeedbackService";
		/// <summary>
		/// Static, so it is shared across every instance; each constructor call resets it to false
		/// through UpdateFeedbackMessageStatus(null).
		/// </summary>
		private static bool s_FeedbackMessageStatus;
		private IFC2Mediator m_Mediator;

		#endregion

		#region _____ Construction & Destruction _____

		public AccessOnlineSymbolData(IWorkingContext workingContext, ICoreObject coreObject, IFC2ServiceProvider serviceProvider)
		{
			WorkingContext = workingContext;
			CoreObject = coreObject;
			ServiceProvider = serviceProvider;
			UpdateFeedbackMessageStatus(null);
		}

		#endregion

		#region _____ Properties ______

        private IFC2ServiceProvider ServiceProvider { get; }

		private ICoreObject CoreObject { get; }
		private IWorkingContext WorkingContext { get; }

		/// <summary>
		/// The getter builds and caches the mediator on first read; assigning a mediator before
		/// that first read stops GetFc2Mediator from being called.
		/// </summary>
		internal IFC2Mediator Mediator
		{
			private get => m_Mediator ?? (m_Mediator = GetFc2Mediator());
			set => m_Mediator = value;
		}

		/// <summary>
		/// Null when the connection service does not implement IOnlineConfiguration; the logging
		/// helpers use ?. so logging is then left alone.
		/// </summary>
		public IOnlineConfiguration OnlineConfig
        => Mediator.ConnectionService.ConnectionService as IOnlineConfiguration;

		public IWorkingContext ViewWorkingContext { get; set; }

        /// <summary>
        /// Loaded through the DLC manager on each access, not cached; the as cast gives null if the
        /// loaded object is not an IFeedbackService.
        /// </summary>
        public IFeedbackService FeedbackService => WorkingContext.DlcManager.Load(FeedbackServiceId) as IFeedbackService;

		internal string DeviceName => CoreObject.GetName();

		#endregion

		#region _____ Methods ______

		#region [M] InformationOperations

		public object ReadSymbolValue(string pName)
		{
			StopConnectionLogging();
			ISymbol symbol = Mediator.OnlineData.GetSymbol(pName);
			IResult result = Mediator.DataTransporter.ReadSymbolValue(symbol);
			// The message is shown only for the first of consecutive connection errors; the flag
			// is updated afterwards, so a second failing read finds it already true.
			if (result != null && result.ResponseCode == ResponseCode.ConnectionError && s_FeedbackMessageStatus == false)
			{
				DisplayFeedbackMessage();
			}
			// A null result yields null, and UpdateFeedbackMessageStatus(null) clears the flag.
			object returned = result?.ParameterValue;
			UpdateFeedbackMessageStatus(result);
			PostOperation();
			return returned;
		}

		public bool WriteSymbolValue(string pName, object newValue)
		{
			StopConnectionLogging();
			ISymbol symbol = Mediator.OnlineData.GetSymbol(pName);
			// The value is stored on the symbol object first; WriteSync then sends it, and its
			// bool is the method's result.
			symbol.SetValue(newValue);
			bool result = Mediator.DataTransporter.WriteSync(new List<ISymbol> { symbol });
			PostOperation();
			return result;
		}

		#endregion [M] InformationOperations

		#region [M] Drivedata Operations

		public bool RestoreFactorySettings()
		{
			try
			{
				StopConnectionLogging();
				// Symbols 10 and 970 are written together in one WriteSync and then polled until
				// both read back 0.
				ISymbol preDefineDO = Mediator.OnlineData.GetSymbol(10);
				ISymbol preDefineDO1 = Mediator.OnlineData.GetSymbol(970);
				preDefineDO.SetValue(30);
				preDefineDO1.SetValue(1);
				if (!Mediator.DataTransporter.WriteSync(new List<ISymbol> { preDefineDO, preDefineDO1 }))
				{
					return false;
				}
				// A break ends polling early; if the loop runs out, control falls through to the
				// final check.
				for (int i = 0; i <= CONST_RESTORE_FACTORY_SETTINGS_TIMEOUT; i++)
				{
					System.Threading.Thread.Sleep(CONST_SLEEP_TIME);
					object s_Val = Mediator.DataTransporter.ReadSymbolValue(preDefineDO).ParameterValue;
					object s_Val1 = Mediator.DataTransporter.ReadSymbolValue(preDefineDO1).ParameterValue;
					if (s_Val != null && s_Val1 != null && Convert.ToInt16(s_Val) == 0 && Convert.ToInt16(s_Val1) == 0)
					{
						break;
					}
				}
				// Only symbol 10 decides the result: a null read or 0 returns true, and any other
				// value returns false.
				object val = Mediator.DataTransporter.ReadSymbolValue(preDefineDO).ParameterValue;
				if (val != null && Convert.ToInt16(val) != 0)
				{
					return false;
				}
			}
			finally
			{
				// The finally also runs on the early returns, so the connection is released and
				// logging restarted on every path.
				PostOperation();
			}
            return true;
        }

		/// <summary>
		/// Same sequence and polling as RestoreFactorySettings, except that 5 is written to symbol
		/// 970 instead of 1.
		/// </summary>
		public bool RestoreSafetyIntegratedParameters()
		{
			try
			{
				StopConnectionLogging();
				ISymbol preDefineDO = Mediator.OnlineData.GetSymbol(10);
				ISymbol preDefineDO1 = Mediator.OnlineData.GetSymbol(970);
				preDefineDO.SetValue(30);
				preDefineDO1.SetValue(5);
				if (!Mediator.DataTransporter.WriteSync(new List<ISymbol> { preDefineDO, preDefineDO1 }))
				{
					return false;
				}
				for (int i = 0; i <= CONST_RESTORE_FACTORY_SETTINGS_TIMEOUT; i++)
				{
					System.Threading.Thread.Sleep(CONST_SLEEP_TIME);

					object s_Val = Mediator.DataTransporter.ReadSymbolValue(preDefineDO).ParameterValue;
					object s_Val1 = Mediator.DataTransporter.ReadSymbolValue(preDefineDO1).ParameterValue;
					if (s_Val != null && s_Val1 != null && Convert.ToInt16(s_Val) == 0 && Convert.ToInt16(s_Val1) == 0)
					{
						break;
					}
				}
				object val = Mediator.DataTransporter.ReadSymbolValue(preDefineDO).ParameterValue;
				if (val != null && Convert.ToInt16(val) != 0)
				{
					return false;
				}
			}
			finally
			{
				PostOperation();
			}
            return true;
        }

		/// <summary>
		/// There are three WriteSync stages, and any failure returns false at once; after a failure
		/// in the second stage, symbol 10 keeps the 95 written in the first stage.
		/// </summary>
		public bool ResetSecurityPassword()
		{
			try
			{
				StopConnectionLogging();
				ISymbol invokePrdfSym = Mediator.OnlineData.GetSymbol(10);

				invokePrdfSym.SetValue(95);
				if (!Mediator.DataTransporter.WriteSync(new List<ISymbol> { invokePrdfSym }))
				{
					return false;
				}

				ISymbol oldPwdSymbol = Mediator.OnlineData.GetSymbol(9760);
				ISymbol newPwdSymbol = Mediator.OnlineData.GetSymbol(9761);
				ISymbol confirmPwdSymbol = Mediator.OnlineData.GetSymbol(9762);
				ISymbol rsiSymbol = Mediator.OnlineData.GetSymbol(9763);

				// The value read from 9760 is copied into 9761; a null result leaves 9761's value
				// unchanged.
				IResult result = Mediator.DataTransporter.ReadSymbolValue(oldPwdSymbol);
				if (result != null)
				{
					newPwdSymbol.SetValue(result.ParameterValue);
				}
				confirmPwdSymbol.SetValue(0);
				rsiSymbol.SetValue(0);

				if (!Mediator.DataTransporter.WriteSync(new List<ISymbol> { newPwdSymbol, confirmPwdSymbol, rsiSymbol }))
				{
					return false;
				}

				// The last write sets symbol 10 back to 0, and its outcome is the method's result.
				invokePrdfSym.SetValue(0);
				return Mediator.DataTransporter.WriteSync(new List<ISymbol> { invokePrdfSym });
			}
			finally
			{
				PostOperation();
			}
		}

		#endregion [M] Drivedata Operations

		#region [M] Drivedata Status and Controlword

		/// <summary>
		/// The same pwdChange object is written to both 9762 and 9763; the success message appears
		/// only after the write succeeds.
		/// </summary>
		bool IAccessOnlineSymbolData.StartSafetyIntegratedCommissioning(object pwdChange)
		{
			try
			{
                StopConnectionLogging();
                ISymbol pwdConfirmDO = Mediator.OnlineData.GetSymbol(9762);
                ISymbol rsiSymbol = Mediator.OnlineData.GetSymbol(9763);

				pwdConfirmDO.SetValue(pwdChange);
				rsiSymbol.SetValue(pwdChange);

                bool state = Mediator.DataTransporter.WriteSync(new List<ISymbol> { pwdConfirmDO, rsiSymbol });

				if (!state)
                {
                    return false;
                }

				DisplayPwdChangeFeedbackMessage();
				return state;
            }
			finally
			{
                PostOperation();
            }

        }

		bool IAccessOnlineSymbolData.EndSafetyIntegratedCommissioning(bool result)
		{
			ISymbol preDefineDO;
			try
			{
				StopConnectionLogging();
				// When result is false, 95 goes to symbol 10. Otherwise 220 goes to 9701, and
				// symbol 10 is reset to 0 only if 9701 reads back 0 after one sleep.
				if (result == false)
				{
					preDefineDO = Mediator.OnlineData.GetSymbol(10);
					preDefineDO.SetValue(95);
					if (!Mediator.DataTransporter.WriteSync(new List<ISymbol> { preDefineDO }))
					{
						return false;
					}
				}
				else
				{
					ISymbol securityEvent = Mediator.OnlineData.GetSymbol(9701);
					securityEvent.SetValue(220); //Ack
					if (!Mediator.DataTransporter.WriteSync(new List<ISymbol> { securityEvent }))
					{
						return false;
					}

					System.Threading.Thread.Sleep(CONST_SLEEP_TIME);
					object ss = Mediator.DataTransporter.ReadSymbolValue(securityEvent).ParameterValue;
					// Convert.ToInt16(null) returns 0, so a null read counts as cleared. Any
					// non-zero value skips the reset and the method still returns true.
					if (Convert.ToInt16(ss) == 0)
					{
						preDefineDO = Mediator.OnlineData.GetSymbol(10);
						preDefineDO.SetValue(0);                       
						if (!Mediator.DataTransporter.WriteSync(new List<ISymbol> { preDefineDO }))
						{

							return false;
						}
					}
				}
			}
			finally
			{
				PostOperation();
			}
			return true;
		}

		#endregion [M] Drivedata Status and Controlword

		#region [M] Drivedata and Diagnosis

		/// <summary>
		/// Returns false if the write fails or symbol 971 does not read back 0 within the 91 polls
		/// of about 100 ms each.
		/// </summary>
		bool IAccessOnlineSymbolData.ForceRamToRom()
		{
			StopConnectionLogging();

			ISymbol preDefineDO = Mediator.OnlineData.GetSymbol(971);
			preDefineDO.SetValue(1);
			if (!Mediator.DataTransporter.WriteSync(new List<ISymbol> { preDefineDO }))
			{
				// This method has no try/finally, so PostOperation is called on each exit path
				// explicitly.
				PostOperation();
				return false;
			}

			bool done = false;
			for (int i = 0; i <= CONST_RAM_TO_ROM_TIMEOUT; i++)
			{
				System.Threading.Thread.Sleep(CONST_SLEEP_TIME);
				object r_Val = Mediator.DataTransporter.ReadSymbolValue(preDefineDO).ParameterValue;
				if (r_Val != null && Convert.ToInt16(r_Val) == 0)
				{
					done = true;
					break;
				}
			}
			PostOperation();
			return done;
		}

		List<Alarm> IAccessOnlineSymbolData.GetActiveAlarms()
		{
			try
			{
				StopConnectionLogging();
				// The finally releases the connection after the list is built, and also if
				// AlarmInfo throws.
				IAlarmInfo alarmInfo = new AlarmInfo(this);
				return alarmInfo.GetActiveAlarms();
			}
			finally
			{
				PostOperation();
			}
		}

		List<Alarm> IAccessOnlineSymbolData.GetAlarmHistory()
		{
			try
			{
				StopConnectionLogging();
				IAlarmInfo alarmInfo = new AlarmInfo(this);
				return alarmInfo.GetAllAlarms();
			}
			finally
			{
				PostOperation();
			}
		}

		List<Fault> IAccessOnlineSymbolData.GetFaultHistory()
		{
			try
			{
				StopConnectionLogging();
				// Like the alarm queries, a new FaultInfo is built per call, with this object
				// passed in.
				IFaultInfo faultInfo = new FaultInfo(this);
				return faultInfo.GetAllFaults();
			}
			finally
			{
				PostOperation();
			}
		}

		List<Fault> IAccessOnlineSymbolData.GetActiveFaults()
		{
			try
			{
				StopConnectionLogging();
				IFaultInfo faultInfo = new FaultInfo(this);
				return faultInfo.GetActiveFaults();
			}
			finally
			{
				PostOperation();
			}
		}

		/// <summary>
		/// Called only from PostOperation.
		/// </summary>
		private void ReleaseConnection()
		{
			Mediator.ConnectionService.ReleaseConnection();
		}

		#endregion [M] Drivedata and Diagnosis

		#endregion _____ Methods ______

		#region Private

		private IFC2Mediator GetFc2Mediator()
		{
           // The mediator receives the working context, the core object and the provider's
           // DriveData; the two remaining arguments are null.
           OnlineFacadeDataTransferObject onlineTransferObject = new OnlineFacadeDataTransferObject(WorkingContext, CoreObject, ServiceProvider.DriveData, null, null);
            return new FC2Mediator(onlineTransferObject);
        }

		private void StopConnectionLogging()
		{
            OnlineConfig?.StopConnectionLogging(CoreObject);
		}

		private void RestartConnectionLogging()
		{
            OnlineConfig?.RestartConnectionLogging(CoreObject);
        }

		/// <summary>
		/// This is the closing half of the StopConnectionLogging call made at the start of each
		/// operation. It releases the connection first and then restarts logging.
		/// </summary>
		private void PostOperation()
		{
			ReleaseConnection();
			RestartConnectionLogging();
		}

		/// <summary>
		/// Static because it writes the shared flag: a connection-error result sets it, and a null
		/// or any other result clears it.
		/// </summary>
		private static void UpdateFeedbackMessageStatus(IResult result)
		{
			if (result != null && result.ResponseCode == ResponseCode.ConnectionError)
			{
				s_FeedbackMessageStatus = true;
				return;
			}
			s_FeedbackMessageStatus = false;
		}

		private void DisplayFeedbackMessage()
		{
			FeedbackService.DefaultContext.Log(ServiceId.FEEDBACK_SERVICE,
					"FEEDBACK_MESSAGE_CONNECTION_FAILED",
					DisplayStrategy.PersistentStatusBar | DisplayStrategy.TaskCard,
					new MessageCellParameters(null, string.Empty, false, DeviceName));
			// ViewWorkingContext is not set by the constructor, so it may be null; the tool-window
			// step is then skipped, and only the log entry is made.
			IToolWindowManager toolWindowManager = (IToolWindowManager)ViewWorkingContext?.DlcManager.Load("Siemens.Automation.FrameApplication.ToolWindowManager");
			// Takes the first tool window that FindToolWindows returns and activates it with
			// false.
			toolWindowManager?.GetGlobalToolWindowService().FindToolWindows("Global_Feedback", Responsibility.ThisApplication)[0].Activate(false);
		}

		/// <summary>
		/// Unlike the connection-failed message, this one passes no device name parameters.
		/// </summary>
		private void DisplayPwdChangeFeedbackMessage()
		{
			FeedbackService.DefaultContext.Log(ServiceId.FEEDBACK_SERVICE,
				"FEEDBACK_MESSAGE_PASSWORD_CHANGE_SUCCESSFUL",
				DisplayStrategy.PersistentStatusBar | DisplayStrategy.TaskCard);
		}
		#endregion
	}
}
