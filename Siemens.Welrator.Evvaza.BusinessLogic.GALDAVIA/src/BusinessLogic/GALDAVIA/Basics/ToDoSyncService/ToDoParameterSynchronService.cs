using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService
{
    /// <summary>
    /// Service which provides the DO parameters of a drive object and notifies about their changes.
    /// </summary>
    internal class ToDoParameterSynchronService : IToDoParameterSynchronService
    {
        /// <summary>
        /// Cached symbol table; null means it must be loaded again from the config object on the
        /// next access to Symbols.
        /// </summary>
        private ISymbols symbols = null;

        /// <summary>
        /// Gets the ICoreObject which is received by the constructor.
        /// </summary>
        private ICoreObject CoreObject { get; }

        /// <summary>
        /// Gets the ISymbols which is linked to the ConfigObject of the CoreObject.
        /// </summary>
        private ISymbols Symbols
        {
            get
            {
                // Loads lazily from the ACF of the config object, so the cost is paid once per
                // cache reset.
                if (symbols == null)
                {
                    // Throws InvalidCastException if CoreObject does not implement
                    // IWorkingContextProvider, because the cast result is dereferenced directly.
                    var evvazaBasicsFacade = (HwConfiguration.Basics.Basics.IEvvazaBasicsFacade)(CoreObject as Automation.Basics.IWorkingContextProvider).WorkingContext.DlcManager.Load(EvvazaBasicsFacade);
                    HwConfiguration.Basics.Basics.IConfigBase configBase = evvazaBasicsFacade.GetConfigObject(CoreObject);
                    symbols = configBase.AcfManager.GetSingleAcfByInterface(typeof(AcfCyvetraV90)) as ISymbols;
                }
                // Both a failed load and a non-ISymbols ACF end here, so callers never receive
                // null.
                if (symbols == null)
                {
                    throw new InvalidOperationException("Failed to obtain Symbols data from ACF!!");
                }
                return symbols;
            }
        }

        /// <summary>
        /// True until the first successful GetDoParamValues, so the missing-parameter update runs
        /// at most once per service instance.
        /// </summary>
        private bool m_IsMissingParameterUpdateNeeded = true;

        private static readonly Automation.CommonTrace.TraceIntegrationDotNet.ITrace m_Trace = Automation.CommonTrace.TraceIntegrationDotNet.TraceManager.Instance.CreateTracer("Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA");

        /// <summary>
        /// The uint value of the DriveObject Sensor bit in the 404 and 411 status word
        /// </summary>
        private const uint DriveSystemSensor = 1;

        /// <summary>
        /// Custom EVVAZA Attribute name for Fingerprint
        /// </summary>
        private const string MC_DriveTODOFingerprint = "MC_DriveTODOFingerprint";

        /// <summary>
        /// Name of the evvaza basics Dlc
        /// </summary>
        private const string EvvazaBasicsFacade = "Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="coreObject"></param>
        public ToDoParameterSynchronService(ICoreObject coreObject)
        {
            this.CoreObject = coreObject;
            this.m_IsMissingParameterUpdateNeeded = true;

        }

        /// <summary>
        /// Returns the current value of the parameter number
        /// </summary>
        /// <param name="parameterNumber">TO - parameter number</param>
        /// <returns>current </returns>
        public object GetCurrentValue(ushort parameterNumber)
        {
            // The first argument 2 is the drive-object type used for every lookup in this service.
            // A missing symbol yields null rather than an exception.
            Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol symbol = Symbols.getSymbol(2, parameterNumber);
            if (symbol != null)
            {
                return symbol.CurrentValue;
            }
            return null;
        }

        /// <summary>
        /// Collects the current DO parameter values of the drive object.
        /// </summary>
        /// <param name="fingerprint">Returns the current fingerprint of the DOParameters</param>
        /// <param name="result">Sends back all required DO parameters</param>
        public void GetDoParamValues(out Guid fingerprint, out IDictionary<DOParameter, IDoParameter> result)
        {
            // Clears the cache so this call reads from the current ACF rather than one cached by
            // an earlier call.
            symbols = null;
            IDictionary<DOParameter, IDoParameter> dictionaryVar = new Dictionary<DOParameter, IDoParameter>();
            if (m_IsMissingParameterUpdateNeeded)
            {
                // Runs before any value is read so that parameters missing from the symbol table
                // are present for the reads below.
                this.Symbols.UpdateDoMissingParameters();
            }
            //Actual deviation
            object symbolValue = GetCurrentValue(2000); //r2000[51]
            dictionaryVar.Add(IDoParameterExtension.AcutalPositionDeviaton, new ToDoParameter(IDoParamDataTypes.TODO_PARAMETER, symbolValue));

            ////Positioning mode
            symbolValue = GetCurrentValue(2003); //p2003[51]
            dictionaryVar.Add(IDoParameterExtension.PositioningMode, new ToDoParameter(IDoParamDataTypes.TODO_PARAMETER, symbolValue));

            //Referenced / Synchronized
            symbolValue = GetCurrentValue(1082); //r1082[51]
            dictionaryVar.Add(IDoParameterExtension.ReferencedSynchronized, new ToDoParameter(IDoParamDataTypes.TODO_PARAMETER, symbolValue));

            //Maximum velocity (ip_MaxTraversingSpeed)
            symbolValue = GetCurrentValue(418); //p2571
            dictionaryVar.Add(IDoParameterExtension.MaxTraversingVelocity, new ToDoParameter(IDoParamDataTypes.TODO_PARAMETER, symbolValue));

            //Maximum acceleration (ip_MaxAccel)
            symbolValue = GetCurrentValue(419); //p2572
            dictionaryVar.Add(IDoParameterExtension.MaxTraversingAcceleration, new ToDoParameter(IDoParamDataTypes.TODO_PARAMETER, symbolValue));

            //the need for encoder bit within 404/411
            uint driveOperationMode = Convert.ToUInt32(GetCurrentValue(404));
            // NeedEncoder is the sensor bit masked from 404.
            uint needsEncoder = driveOperationMode & DriveSystemSensor;
            dictionaryVar.Add(IDoParameterExtension.NeedEncoder, new ToDoParameter(IDoParamDataTypes.TODO_PARAMETER, needsEncoder));

            ////the need for drive system ready (Sensor) - bit (if set, we expect the drive AND its sensor to be in sensor mode) within 404/411
            uint needsDriveSystemReady = driveOperationMode & 2u;
            dictionaryVar.Add(IDoParameterExtension.NeedDriveSystemReady, new ToDoParameter(IDoParamDataTypes.TODO_PARAMETER, needsDriveSystemReady));

            //Unit of position (ip_UnitOfPosition)
            symbolValue = GetCurrentValue(408); //p2576
            dictionaryVar.Add(IDoParameterExtension.UnitOfPosition, new ToDoParameter(IDoParamDataTypes.TODO_PARAMETER, symbolValue));

            //LU per load Revolution (ip_MotionResolution)
            symbolValue = GetCurrentValue(421); //p29247
            dictionaryVar.Add(IDoParameterExtension.LUPerLoadRevolution, new ToDoParameter(IDoParamDataTypes.TODO_PARAMETER, symbolValue));

            //Direction reversal
            dictionaryVar.Add(IDoParameterExtension.DirectionReversal, new ToDoParameter(IDoParamDataTypes.NO_TODO_PARAMETER, null));

            //Modulo range (ip_Modulo)
            dictionaryVar.Add(IDoParameterExtension.ModuloRange, new ToDoParameter(IDoParamDataTypes.NO_TODO_PARAMETER, null));

            //Modulo correction (ip_HasModuloCorrection)
            dictionaryVar.Add(IDoParameterExtension.ModuloCorrection, new ToDoParameter(IDoParamDataTypes.NO_TODO_PARAMETER, null));

            //Minimum position limit (ip_MinPosition)
            dictionaryVar.Add(IDoParameterExtension.MinimumPosition, new ToDoParameter(IDoParamDataTypes.NO_TODO_PARAMETER, null));

            //EndCheck Velocity at the standstill (ip_StandstillDetectionVelocityLimit)
            dictionaryVar.Add(IDoParameterExtension.EndCheck, new ToDoParameter(IDoParamDataTypes.NO_TODO_PARAMETER, null));

            //Maximum position limit (ip_MaxPosition)
            dictionaryVar.Add(IDoParameterExtension.MaximumPosition, new ToDoParameter(IDoParamDataTypes.NO_TODO_PARAMETER, null));

            //Max jerk (ip_MaxJerk)
            dictionaryVar.Add(IDoParameterExtension.MaxJerk, new ToDoParameter(IDoParamDataTypes.NO_TODO_PARAMETER, null));

            //CycleJerkTime
            dictionaryVar.Add(IDoParameterExtension.CycleJerkTime, new ToDoParameter(IDoParamDataTypes.NO_TODO_PARAMETER, null));

            result = dictionaryVar;
            // Read before the changed list is cleared. The attribute stays unchanged here, so the
            // fingerprint matches the values just collected.
            fingerprint = Fingerprint;

            // Reset only after every read succeeded. If a read throws, the missing-parameter
            // update runs again on the next call.
            this.m_IsMissingParameterUpdateNeeded = false;
            this.Symbols.ClearChangedDoParameters();
        }

        /// <summary>
        /// Gets the fingerprint of the current status of the DO Parameters
        /// </summary>
        public Guid Fingerprint
        {
            get
            {
                // Returns Guid.Empty and writes a trace entry when the attribute is missing, empty
                // or unreadable. A non-empty string that is not a GUID makes the Guid constructor
                // throw a FormatException.
                if ((CoreObject as Automation.Basics.IWorkingContextProvider) is Automation.Basics.IWorkingContextProvider workingContextProvider)
                {
                    var evvazaBasicsFacade = (HwConfiguration.Basics.Basics.IEvvazaBasicsFacade)workingContextProvider.WorkingContext.DlcManager.Load(EvvazaBasicsFacade);
                    HwConfiguration.Basics.Basics.IConfigBase configBase = evvazaBasicsFacade.GetConfigObject(CoreObject);
                    HwConfiguration.Basics.Basics.AttributeAccessCode accessCodeVar = new HwConfiguration.Basics.Basics.AttributeAccessCode();
                    var fingerprintString = configBase.ConfigObject.AttributeAccess.GetAnyAttribute<string>(MC_DriveTODOFingerprint, accessCodeVar, string.Empty);
                    if (accessCodeVar.IsOkay && !string.IsNullOrEmpty(fingerprintString))
                    {
                        return new Guid(fingerprintString);
                    }
                }
                m_Trace.Error("Fingerprint", "Fingerprint: failure by getting attribute");
                return Guid.Empty;
            }
        }

        #region Event Dispatcher

        public event EventHandler<DOParamEventArgs> ParameterChanged;

        #endregion

        #region Events Handler

        /// <summary>
        /// Generates a new Guid (Fingerprint).
        /// </summary>
        /// <returns>new Fingerprint</returns>
        private static Guid GenerateNewFingerPrint()
        {
            return Guid.NewGuid();
        }

        public event EventHandler DataSetDestroyed;

        protected virtual void OnDataSetDestroyed()
        {
            EventHandler handler = DataSetDestroyed;
            handler?.Invoke(this, EventArgs.Empty);
        }

        #endregion Events Handler

        #region Symbols changed handling

        /// <summary>
        /// Handles the ParametersChanged event of the ToDoSymbolValueHandler.
        /// </summary>
        internal void OnParametersChanged(object sender, ToDoChangedParametersEventArgs e)
        {
            FireNotificationForParameterNumbers(e.ChangedParameters);
        }

        /// <summary>
        /// Fire changes in DO Parameters.
        /// </summary>
        /// <param name="changedParameters"></param>
        internal void FireNotificationForParameterNumbers(IEnumerable<string> changedParameters)
        {
            // The new fingerprint is written even when none of the changed numbers maps to a DO
            // parameter, so consumers see a new fingerprint without a ParameterChanged event.
            WriteNewFingerPrint();

            // A HashSet, because 404 adds two entries and repeated numbers in the input must not
            // report the same parameter twice.
            HashSet<DOParameter> paramValuesVar = new HashSet<DOParameter>();
            foreach (string param in changedParameters)
            {
                // The numbers match the ones read in GetDoParamValues. A number added there needs
                // a case here too, or its changes are never announced.
                switch (param)
                {
                    case "2000" /** ToDOActualPosition */:
                        paramValuesVar.Add(IDoParameterExtension.AcutalPositionDeviaton);
                        break;
                    case "2003" /** Positioning mode (p2003) */:
                        paramValuesVar.Add(IDoParameterExtension.PositioningMode);
                        break;
                    case "1082" /** Referenced / Synchronized (r1082) */:
                        paramValuesVar.Add(IDoParameterExtension.ReferencedSynchronized);
                        break;
                    case "418" /** MaxTraversingVelocity (p2571) */:
                        paramValuesVar.Add(IDoParameterExtension.MaxTraversingVelocity);
                        break;
                    case "419" /** MaxTraversingAcceleration (p2572) */:
                        paramValuesVar.Add(IDoParameterExtension.MaxTraversingAcceleration);
                        break;
                    case "404" /** Operation mode */:
                        paramValuesVar.Add(IDoParameterExtension.NeedDriveSystemReady);
                        paramValuesVar.Add(IDoParameterExtension.NeedEncoder);
                        break;
                    case "408" /** UnitOfPosition (p2576) */:
                        paramValuesVar.Add(IDoParameterExtension.UnitOfPosition);
                        break;
                    case "421" /** LUPerLoadRevolution (p29247) */:
                        paramValuesVar.Add(IDoParameterExtension.LUPerLoadRevolution);
                        break;
                    default:
                        break;
                }
            }
            // Listeners are notified only when at least one known parameter changed.
            if (paramValuesVar.Count > 0)
            {
                FireParameterChange(paramValuesVar);
            }
        }

        /// <summary>
        /// Fire event, if DO Parameters were changed.
        /// </summary>
        private void FireParameterChange(IEnumerable<DOParameter> changedParams)
        {
            //now inform all listeners about changes in DOParameterValues
            ParameterChanged?.Invoke(this, new DOParamEventArgs(changedParams));
        }

        #endregion

        /// <summary>
        /// Write Fingerprint to the EVVAZA attribute.
        /// </summary>
        private void WriteNewFingerPrint()
        {
            Guid fingerPrint = GenerateNewFingerPrint();
            string fingerPrintValue = fingerPrint.ToString();

            // If the core object gives no working context, nothing is written and no trace entry
            // is made.
            if ((CoreObject as Automation.Basics.IWorkingContextProvider) is Automation.Basics.IWorkingContextProvider workingContextProvider)
            {
                var evvazaBasicsFacade = (HwConfiguration.Basics.Basics.IEvvazaBasicsFacade)workingContextProvider.WorkingContext.DlcManager.Load(EvvazaBasicsFacade);
                HwConfiguration.Basics.Basics.IConfigBase configBase = evvazaBasicsFacade.GetConfigObject(CoreObject);

                var success = configBase.ConfigObject.AttributeAccess.SetAnyAttribute(MC_DriveTODOFingerprint, fingerPrintValue);

                if (!(success.IsOkay))
                {
                    m_Trace.Error("WriteNewFingerPrint", "Fingerprint: failure by setting attribute");
                }
            }
        }

    }
}
