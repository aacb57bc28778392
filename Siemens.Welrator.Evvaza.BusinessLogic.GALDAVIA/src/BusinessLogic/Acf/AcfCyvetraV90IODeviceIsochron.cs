using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.CommonServices.Transactions;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.Basics.Acf;
using AcfAttribute = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.AcfAttribute;
using AcfBase = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.Basics.Acf.AcfBase;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues;
using Siemens.Welrator.HwConfiguration.Model;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf
{
	/// <summary>
	/// MCM ACF for the GALDAVIA
	/// </summary>
	[Acf("AcfCyvetraV90IODeviceIsochron", 14, 0, 0, 0)]
	public sealed class AcfCyvetraV90IODeviceIsochron : AcfBase
	{
		#region Variables
		/// <summary>
		/// Written into PnIsoT_IO_OutputValid and added to each submodule's output minimum when To
		/// minimum is calculated, so it changes every computed To lower bound.
		/// </summary>
		private uint m_pnIsoToValid;
		/// <summary>
		/// Send clock factor multiplier; times 1000000 gives the cycle in the unit of the Ti/To
		/// attributes. Example: factor 32 gives 32 * 0.03125 * 1000000 = 1000000.
		/// </summary>
		private const float PnTimeBase = 0.03125f;
		private const string TelegrammType = "TelegrammType";
		#endregion

		/// <summary>
		/// Compared against ClockSyncTiToCalcModeInternal; only Manual stops the calculated
		/// minimums being written into PnIsoTi and PnIsoTo.
		/// </summary>
		private enum PnIsoTiToCalcMode
		{
			/// <summary>
			/// Ti and To is not calculated in NCK. 
			/// Values are taken from OB. Default value
			/// </summary>
			FromOB = 0,

			/// <summary>
			/// Ti and To are Calculated In NCK and Set to Minimum values.
			/// </summary>
			AutomaticMinimum = 1,

			/// <summary>
			/// Ti and To are manually entered by users.
			/// </summary>
			Manual = 2
		}

		/// <summary>
		/// Ti and To limits, either of one submodule or combined across the whole device.
		/// </summary>
		private class TiToBoundaries
		{
			/// <summary>
			/// Minimum value of the Ti
			/// </summary>
			public int TiMin;

			/// <summary>
			/// Minimum value of the To
			/// </summary>
			public int ToMin;

			/// <summary>
			/// max value of the Ti
			/// </summary>
			public int TiMax;

			/// <summary>
			/// max value of the To
			/// </summary>
			public int ToMax;
		}

		#region New Members

		/// <summary>
		/// Gets or sets the ACF Attribute value between 0 and 255 for PnIsoToValid
		/// </summary>
		/// 
		/// <value> PnIsoToValid </value>

		public uint PnIsoToValid
		{
			get => m_pnIsoToValid;
			set
			{
				m_pnIsoToValid = value;
			}
		}
		#endregion
		#region override members
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="acfInfo">Configuration information</param>
		public AcfCyvetraV90IODeviceIsochron(IAcfInfo acfInfo)
			: base(acfInfo)
		{
		}

		/// <summary>
		/// Initialize the ACF and prepare for usage.
		/// </summary>
		/// <param name="mgr">IAcfManager</param>
		public override void InitAcf(IAcfManager mgr)
		{

			if (mgr == null)
			{
				throw new ArgumentNullException(nameof(mgr));
			}

			// Base initialisation runs before registering, so AcfManager is in place when the
			// handlers can be called.
			base.InitAcf(mgr);

			mgr.BaseActions.RegisterMethod("IODeviceCalculateTiTo", GenericMethod_CalculateTiTo);
			mgr.BaseActions.RegisterMethod("IOSystemConnectionChanged", GenericMethod_IOSystemConnectionChanged);			
			
		}

		/// <summary>
		/// Method Preparing the ACF for Removal
		/// </summary>
		public override void PrepareRemove()
		{
			var serviceProviderService = AcfManager.ConfigObject.BaseActions;
			serviceProviderService.UnregisterMethod("IODeviceCalculateTiTo");
			serviceProviderService.UnregisterMethod("IOSystemConnectionChanged");			
			

			base.PrepareRemove();
		}

		/// <summary>
		/// method to handle notifications from IRT Master
		/// </summary>
		private void GenericMethod_IOSystemConnectionChanged(IMethodData data)
		{
			// An absent State argument means nothing changes; only 0 is handled as a disconnect.
			if (data.Arguments["State"] != null)
			{
				//should be false
				if ((int)data.Arguments["State"] == 0)
				{
					//Get IODevice Connectors - device we are currently connecting to
					var iodeviceConnectors = data.ConfigObject.LinkAccess.GetObjects("LinkNavigator", "GetIODeviceConnector");
                    //Get MasterInterfaceSubmodule isochronous
                    var CntMasterInterfaceSub = data.ConfigObject.LinkAccess.GetObjects("LinkNavigator", "GetMaster");
					IConfigBase currentDevice = null;
					IConfigBase masterInterfaceSubmodule = null;
					
					// Only the first connector is used when several are returned.
					if (iodeviceConnectors.Count >= 1)
					{
						currentDevice = (IConfigBase)iodeviceConnectors[0];
					}
					// The master is used only when exactly one is found; otherwise nothing is
					// changed.
					if (CntMasterInterfaceSub.Count==1)
                    {
						masterInterfaceSubmodule = (IConfigBase)CntMasterInterfaceSub[0];
                    }

					if (currentDevice != null && masterInterfaceSubmodule !=null)
					{
						var controller = masterInterfaceSubmodule.LinkAccess.GetLinkedObject("Parent");
						if (controller != null)
						{
							var currentDeviceStation = data.ConfigObject?.LinkAccess?.GetLinkedObject("Parent");
							var acf = currentDeviceStation?.AcfManager.GetSingleAcfByInterface(typeof(AcfCyvetraV90));
							if (acf is ISymbols symbols)
							{
								// Symbol 29003 decides the branch: at "1" the telegram is always
								// reset to 111, otherwise only a 1200 controller resets it, and
								// then only from 5 or 105 to 3.
								object r211 = symbols.getSymbol(2, 29003).CurrentValue;
								object r922 = symbols?.getSymbol(2, 922).CurrentValue;
								// Unboxing cast; throws if symbol 922 does not hold a ushort.
								ushort data_type = (ushort)r922;

						
								if (r211?.ToString() == "1")
								{

									uncheckIsochron(currentDevice);
									ChangeDefaultParamValue(data, 111);

								}
								else if (Utilities.IsConnectedPlcIs1200(controller))
								{
									uncheckIsochron(currentDevice);
									if (data_type == 5 || data_type == 105)
                                    {
										ChangeDefaultParamValue(data, 3);
									}
 
								}
							}
							// The sync role is cleared whenever a controller is found, even if no
							// drive ACF exposes symbols.
							currentDevice.AttributeAccess.SetAnyAttribute<byte>("PnIrtSyncRole", (byte)0);
						}
					}
				}
            }

        }

		/// <summary>
		/// Method to Set the Value of P922 and its Default Value to the given value
		/// </summary>
		private void ChangeDefaultParamValue(IMethodData data, ushort value)
		{
			var acf = data?.ConfigObject?.LinkAccess?.GetLinkedObject("Parent")?.AcfManager.GetSingleAcfByInterface(typeof(AcfCyvetraV90));
			if (acf is not ISymbols symbols)
            {
				return;
            }
            // The default, the parameter and its current value are all set before Commit so they
            // agree.
            symbols.UpdateDefaultValue(value, TelegrammType);
			symbols.ResetParam(2, 922, value);
			symbols.getSymbol(2, 922).CurrentValue = value;
			symbols.Commit();


		}

		/// <summary>
		/// method to uncheck the isochron radio button
		/// </summary>
		/// <param name="ioDeviceConnector"></param>
		private void uncheckIsochron(IConfigBase ioDeviceConnector)
		{
			var deviceStation = ioDeviceConnector?.LinkAccess?.GetLinkedObject("Parent");
			if (deviceStation == null)
			{
				return;
			}
			deviceStation.AttributeAccess.SetAnyAttribute<bool>("PnIsochron", false);
		}

		/// <summary>
		/// method to call IODevice methods and check IODevice isChronous and check the minimum value of TI
		/// </summary>
		private void GenericMethod_CalculateTiTo(IMethodData data)
		{
			// Throws InvalidCastException if the argument is not an IConfigObject; this is outside
			// the try below.
			var ret = IODeviceCalculateTiTo((IConfigObject)data.Arguments["MasterInterfaceSubmodule"]);
			data.ReturnValue = ret;
		}

		/// <summary>
		/// check the isochron and check the minimum value of TiTo
		/// </summary>
		/// <param name="masterInterfaceSubmodule">master Interface Submodule</param>
		/// <returns></returns>
		bool IODeviceCalculateTiTo(IConfigObject masterInterfaceSubmodule)
		{

			try
			{
				IConfigBase interfaceSubmodule = AcfManager.ConfigObject;
				AttributeAccessCode accessCode = new AttributeAccessCode();
				if (interfaceSubmodule != null)
				{
					IConfigBase controllerInterfaceSubmodule = masterInterfaceSubmodule?.ConfigObject;
					//check if isochron mode is checked
					if (controllerInterfaceSubmodule != null &&
					interfaceSubmodule.AttributeAccess.GetAnyAttribute<bool>("PnIsochron", accessCode.GetNew(), false))
					{
						if (GetSuppSyncProtocols(controllerInterfaceSubmodule))
						{
							long TDC = 0;
							// Send cycle in the Ti/To unit; it is the upper bound for Ti and To of
							// every submodule.
							TDC = (long)(controllerInterfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIoSendClockFactor", accessCode.GetNew(), 0L) * PnTimeBase * 1000000);

							List<TiToBoundaries> titoValuesList = new List<TiToBoundaries>();
							List<int> tiobaseList = new List<int>();
							IterateThroughAllDeviceItems(accessCode, TDC, tiobaseList, interfaceSubmodule, titoValuesList);
							// Defaults to 1 so the rounding below divides by 1 when no submodule
							// reported a base.
							int tiobaseDevice = 1;
							//LCM-Least Common Multiple-For 2 numbers,LCM is multiplication of 2  numbers / GCD -partition
							if (tiobaseList.Count > 0)
							{
								// getLCMM empties the list it is given; tiobaseList must not be
								// read after this.
								tiobaseDevice = getLCMM(tiobaseList);
							}
							TiToBoundaries _titoDevice = new TiToBoundaries();
							// With no isochronous submodule all four limits stay 0, and those
							// zeros are still written.
							if (titoValuesList.Count > 0)
							{
								//Calculate Max Ti Min
								_titoDevice.TiMin = (int)Math.Ceiling((decimal)titoValuesList.Max(a => a.TiMin) / tiobaseDevice) * tiobaseDevice;
								//Calculate Min Ti Max
								_titoDevice.TiMax = (int)Math.Floor((decimal)titoValuesList.Min(a => a.TiMax) / tiobaseDevice) * tiobaseDevice;
								//Calculate Max To Min
								_titoDevice.ToMin = (int)Math.Ceiling((decimal)titoValuesList.Max(a => a.ToMin) / tiobaseDevice) * tiobaseDevice;
								//Calculate Min To Max
								_titoDevice.ToMax = (int)Math.Floor((decimal)titoValuesList.Min(a => a.ToMax) / tiobaseDevice) * tiobaseDevice;
							}
							GetOrSetAttributesForTiTo(interfaceSubmodule, accessCode, _titoDevice, tiobaseDevice, controllerInterfaceSubmodule);
						}
					}
				}
				// Also true when isochron is off or the controller lacks the protocol; false only
				// when a ConfigException or ArgumentException was handled.
				return true;
			}
			catch (ConfigException er)
			{
				ExceptionHelper.handleException(er);
				return false;
			}
			catch (ArgumentException arg1)
			{
				ExceptionHelper.handleException(arg1);
				return false;
			}
		}


		/// <summary>
		/// Method to check Target is Isochron Mode Capable
		/// </summary>
		/// <param name="interfaceSubmodule">Interface Submodule of IO device</param>
		/// <returns>True-if Isochron Mode is possible</returns>
		internal bool GetSuppSyncProtocols(IConfigObject interfaceSubmodule)
		{
			List<PnIrtSupportedSyncProtocols> supportedSyncProtocolsList = new List<PnIrtSupportedSyncProtocols>();
			var accessCode = new AttributeAccessCode();
			var suppSyncProtocols = interfaceSubmodule.AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:PnIrtSupportedSyncProtocols/Enumerated", accessCode, null);
			// An unreadable attribute leaves the list empty, so the result is false.
			if (accessCode.IsOkay)
			{
				foreach (ICompositeAttribute _suppSyncProtocol in suppSyncProtocols.Children)
				{
					PnIrtSupportedSyncProtocols protocol =
						(PnIrtSupportedSyncProtocols)Enum.Parse(typeof(PnIrtSupportedSyncProtocols), _suppSyncProtocol.Value.ToString(), true);
					supportedSyncProtocolsList.Add(protocol);
				}
			}
			if (!supportedSyncProtocolsList.Contains(PnIrtSupportedSyncProtocols.OrangeClock))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Method to get the Ti and To values
		/// </summary>
		/// <param name="ac">Attribute Access Code</param>
		/// <param name="TDC">Transmission Delay Clock</param>
		/// <param name="tiobaseList">List of TIOBase values</param>
		/// <param name="interfaceSubmodule">Interface Submodule</param>
		/// <param name="titoValuesList">List of Ti and To values</param>
		private static void IterateThroughAllDeviceItems(AttributeAccessCode ac, long TDC, List<int> tiobaseList, IConfigBase interfaceSubmodule, List<TiToBoundaries> titoValuesList)
		{
			// Walks up two parents from the interface submodule and looks at every device item
			// there.
			foreach (IConfigObject subObject in interfaceSubmodule.LinkAccess.ParentObject.LinkAccess.ParentObject.LinkAccess.GetLinkedObjects((int)DeviceItemData.DeviceItems))
			{
				long r_deviceItemType = subObject.AttributeAccess.GetAnyAttribute<long>("DeviceItemType", ac.GetNew(), 0L);
				// Only items with flag 2 or flag 4 set are examined; with flag 4 the item itself
				// is checked besides its children.
				if (r_deviceItemType != 0L && ((r_deviceItemType & 2L) == 2L || (r_deviceItemType & 4L) == 4L))
				{
					var deviceItemsForOps = subObject.LinkAccess.GetLinkedObjects((int)DeviceItemData.DeviceItems);
					if ((r_deviceItemType & 4L) == 4L)
					{
						// Adds to the list returned by GetLinkedObjects.
						deviceItemsForOps.Add((IConfigBase)subObject);
					}
					if (deviceItemsForOps.Count > 0)
					{
						foreach (IConfigObject submodule in deviceItemsForOps)
						{
							TiToBoundaries titoDevice = null;
							if (submodule.AttributeAccess.GetAnyAttribute<bool>("PnIsochron", ac.GetNew(), false))
							{
								// Defaults to base 1 when the attribute is missing, so the
								// products below keep the raw value.
								int tiobase = (int)submodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoT_IO_BASE", ac.GetNew(), 1);
								titoDevice = new TiToBoundaries();
								titoDevice.TiMin = (int)submodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoT_IO_InputMin", ac.GetNew(), (uint)0) * tiobase;
								// Cast to int; a send cycle above int.MaxValue would overflow.
								decimal TDCdecimal = (int)TDC;
								if (ac.IsOkay && !tiobaseList.Contains(tiobase))
								{
									tiobaseList.Add(tiobase);
								}

								// Ti max rounded down to a base multiple. Example: TDC 1000000,
								// base 300 gives floor(3333.33) * 300 = 999900.
								titoDevice.TiMax = (int)Math.Floor(TDCdecimal / tiobase) * tiobase;

								//To Min will not be derived from TiMin , but rather from ToToMasterValue + TiT0OutputMin as TiT0OutputMin is not related to base on master application side
								int tittomaster = (int)((IConfigObject)interfaceSubmodule).AttributeAccess.GetAnyAttribute<uint>("PnIsoToValid", ac.GetNew(), 0U);
								int toobase = (int)submodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoT_IO_OutputMin", ac.GetNew(), 0U) * tiobase;

								// Example: valid time 50, output minimum 2 * 125 = 250, base 125
								// gives ceil(300/125) * 125 = 375.
								titoDevice.ToMin = (int)Math.Ceiling((decimal)(tittomaster + toobase) / tiobase) * tiobase;

								//To Max is set same as Ti Max, as we do not support application delay>0 for GALDAVIA
								titoDevice.ToMax = titoDevice.TiMax;
								titoValuesList.Add(titoDevice);
							}
							else
							{
								//get the ti min and tibase for the devices that do not have isochron activated
								int tiobase = (int)submodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoT_IO_BASE", ac.GetNew(), 1);
								// Only the base is recorded here; these limits are never added to
								// the list, so they do not shape the result.
								titoDevice = new TiToBoundaries();
								titoDevice.TiMin = (int)submodule.AttributeAccess.GetAnyAttribute<uint>("PnIsoT_IO_InputMin", ac.GetNew(), (uint)0) * tiobase;
								if (ac.IsOkay && !tiobaseList.Contains(tiobase))
								{
									tiobaseList.Add(tiobase);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Method to get and set Attributes for Ti To Values
		/// </summary>
		/// <param name="interfaceSubmodule">Interface Submodule</param>
		/// <param name="ac">Attribute Access Code</param>
		/// <param name="titoDevice">Ti To values</param>
		/// <param name="tiobaseDevice">Ti To Base Values</param>
		/// <param name="controllerInterfaceSubmodule">Controller Interface Submodule</param>
		private void GetOrSetAttributesForTiTo(IConfigBase interfaceSubmodule, AttributeAccessCode ac, TiToBoundaries titoDevice, int tiobaseDevice, IConfigBase controllerInterfaceSubmodule)
		{
			// A transaction is opened only if none is active, and only one opened here is
			// committed.
			var transactionManager = interfaceSubmodule.CoreObject.Persistence as ITransactionManager;
			Transaction tx = null;
			if (!transactionManager.IsTransactionActive)
			{
				tx = interfaceSubmodule.CoreObject.Persistence.BeginTransaction();

			}
			// Missing mode reads as AutomaticMinimum, so the values are written unless Manual is
			// set.
			if (interfaceSubmodule.AttributeAccess.GetAnyAttribute<byte>("ClockSyncTiToCalcModeInternal", ac.GetNew(), (byte)PnIsoTiToCalcMode.AutomaticMinimum) != (byte)PnIsoTiToCalcMode.Manual)
			{
				// The Internal attribute is read for comparison, but the public one is written.
				if (interfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoTiInternal", ac.GetNew(), 0L) != titoDevice.TiMin)
				{
					interfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoTi", titoDevice.TiMin);
				}
				if (interfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoToInternal", ac.GetNew(), 0L) != titoDevice.ToMin)
				{
					interfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoTo", titoDevice.ToMin);
				}
			}
			if (interfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoTiMinCalculatedInternal", ac.GetNew(), 0L) != titoDevice.TiMin)
			{
				interfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoTiMinCalculated", titoDevice.TiMin);
			}
			if (interfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoToMinCalculatedInternal", ac.GetNew(), 0L) != titoDevice.ToMin)
			{
				interfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoToMinCalculated", titoDevice.ToMin);
			}
			if (interfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoTiRanges", ac.GetNew(), 0L) != titoDevice.TiMax)
			{
				interfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoTiRanges", titoDevice.TiMax);
			}
			if (interfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoToRanges", ac.GetNew(), 0L) != titoDevice.ToMax)
			{
				interfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoToRanges", titoDevice.ToMax);
			}
			
			if (interfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoT_IO_InputValid", ac.GetNew(), 0L) != 0)
			{
				interfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoT_IO_InputValid", 0);
			}
			if (interfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoT_IO_OutputValid", ac.GetNew(), 0L) != PnIsoToValid)
			{
				interfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoT_IO_OutputValid", PnIsoToValid);
			}
			
			if (interfaceSubmodule.AttributeAccess.GetAnyAttribute<long>("PnIsoT_IO_BASE", ac.GetNew(), 0L) != tiobaseDevice)
			{
				interfaceSubmodule.AttributeAccess.SetAnyAttribute<long>("PnIsoT_IO_BASE", tiobaseDevice);
			}
			// Runs inside the same transaction so the clock change commits with the limits.
			SetCycleOfMaster(interfaceSubmodule, controllerInterfaceSubmodule);
			tx?.Commit();
		}
		private void SetCycleOfMaster(IConfigBase driveInterface, IConfigBase MasterInterFace)
		{
			if (MasterInterFace == null) { return; }
			AttributeAccessCode ac = new AttributeAccessCode();
			// Drive's supported send clock factor; the master is only changed if this can be read.
			long supp3clock = driveInterface.AttributeAccess.GetAnyAttribute<int>("PnIoSuppSCF3", ac, 0);
			if (ac.IsOkay)
			{
				long sendclock = MasterInterFace.AttributeAccess.GetAnyAttribute<long>("PnIoSendClockFactor", ac, 0);
				if (sendclock != supp3clock)
				{
					// The master clock is only raised to the drive's value, never lowered.
					MasterInterFace.AttributeAccess.SetAnyAttribute<long>("PnIoSendClockFactor", Math.Max(supp3clock, sendclock));
				}
			}
		}

		/// <summary>
		/// Function to get Greatest Common Divisor of two numbers
		/// </summary>
		/// <param name="num1">First Number</param>
		/// <param name="num2">Second Number</param>
		/// <returns>returns Greatest Common Divisor</returns>
		private static int getGCD(int num1, int num2)
		{
			// Subtraction form; needs positive inputs, as zero or a negative value never ends the
			// loop.
			while (num1 != num2)
			{
				if (num1 > num2)
					num1 = num1 - num2;
				if (num2 > num1)
					num2 = num2 - num1;
			}
			return num1;
		}

		/// <summary>
		/// Function to get Least Common Multiple of two numbers
		/// </summary>
		/// <param name="num1">First Number</param>
		/// <param name="num2">Second Number</param>
		/// <returns>returns Least Common Multiple</returns>
		private static int getLCM(int num1, int num2)
		{
			// The product can overflow int before the division for large bases.
			return ((num1 * num2) / getGCD(num1, num2));  //get LCM for 2 numbers by multiplying and dividing by GCD
		}

		/// <summary>
		/// Function To get LCM for more than 2 numbers
		/// </summary>
		/// <param name="numbers">List of Numbers</param>
		/// <returns></returns>
		private static int getLCMM(List<int> numbers)
		{
			// Recursion removes items from the caller's list; it ends holding only the last
			// element.
			if (numbers.Count > 1)
			{
				int lcm = numbers[0];
				numbers.RemoveAt(0);
				return (getLCM(lcm, getLCMM(numbers)));
			}
			else if (numbers.Count == 1)
			{
				return numbers[0];
			}
			else
			{
				// An empty list yields -1; callers check the count first.
				return -1;
			}
		}

		#endregion
	}
}
