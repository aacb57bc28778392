/*
 * Presents four parameters of drive object 2 (numbers 2000, 29249, 29248 and 29247) as EPOS
 * exchange parameters, reading their current values from a Symbols ACF that is looked up through
 * the configuration object. A GUID fingerprint, kept as a configuration attribute, tags the
 * parameter state. Each change notification first writes a new GUID, then maps the changed
 * parameter numbers to EPOS keys and raises ParameterChanged once with that set. GetDoParamValues
 * reads all four values and the current fingerprint, then clears the ACF's record of changed
 * parameters.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonTrace.TraceIntegrationDotNet;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
    using Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces;

    /// <summary>
    /// DO-Parameter synchronization service - EPOS.
    /// </summary>
    internal class ToDoEposSynchronService :
        IToDoEPOSSynchronService
    {
        /// <summary>
        /// Trace object for .Net trace.
        /// </summary>
        private static readonly ITrace s_Trace =
            TraceManager.Instance.CreateTracer("Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA");

        /// <summary>
        /// Filled by the first successful Symbols access and kept from then on; a failed lookup is
        /// not cached.
        /// </summary>
        private ISymbols m_Symbols;

        private const string EvvazaBasicsFacade = "Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade";
        private const string McDriveTodoFingerprint = "MC_DriveTODOFingerprint";

        private const ushort DriveObjectId = 2;
        private const ushort EncoderTypeInfo = 2000;
        private const ushort ReconstructedFiltFrequency = 29249;
        private const ushort AsinXRatio = 29248;
        private const ushort AcosYRatio = 29247;

        private ICoreObject CoreObject { get; }

        /// <summary>
        /// Resolved again on every access; it is null when CoreObject is not an
        /// IWorkingContextProvider or when the facade load yields null.
        /// </summary>
        private IConfigBase ConfigBase =>
            ((IEvvazaBasicsFacade)(CoreObject as IWorkingContextProvider)?.WorkingContext.DlcManager.Load(EvvazaBasicsFacade))
                ?.GetConfigObject(CoreObject);

        private ISymbols Symbols
        {
            get
            {
                // A null result here is retried on the next access, because only a found ACF is
                // cached.
                if (m_Symbols == null)
                {
                    m_Symbols = ConfigBase?.AcfManager.GetSingleAcfByInterface(typeof(AcfCyvetraV90))
                        as ISymbols;
                }

                // Throws InvalidOperationException, so GetCurrentValue and GetDoParamValues also
                // throw while the ACF cannot be found.
                if (m_Symbols == null)
                {
                    throw new InvalidOperationException("Failed to obtain Symbols data from ACF!!");
                }

                return m_Symbols;
            }
        }

        /// <summary>
        /// Creates an instance of <see cref="ToDoEposSynchronService"/> with the specified core object.
        /// </summary>
        /// <param name="coreObject">The instance of the <see cref="ICoreObject"/> class.</param>
        public ToDoEposSynchronService(ICoreObject coreObject) => CoreObject = coreObject;

        /// <inheritdoc/>
        public event EventHandler<DOParamEventArgs<EPOSExchangeParameter>> ParameterChanged;

        /// <summary>
        /// Occurs when the entire dataset has been destroyed.
        /// </summary>
        public event EventHandler DataSetDestroyed;

        /// <summary>
        /// Reached through the data set service's EPOS change notification, which forwards to every
        /// EPOS service it holds.
        /// </summary>
        internal void OnParametersChanged(object sender, ToDoChangedParametersEventArgs e) =>
            FireNotificationForParameterNumbers(e.ChangedParameters);

        /// <inheritdoc/>
        public Guid Fingerprint
        {
            get
            {
                var acfCode = new AttributeAccessCode();
                // When ConfigBase is null, value is null and the getter falls through to
                // Guid.Empty.
                var value = ConfigBase?.ConfigObject.AttributeAccess.GetAnyAttribute(
                    McDriveTodoFingerprint,
                    acfCode,
                    string.Empty);
                if (acfCode.IsOkay && !string.IsNullOrEmpty(value))
                {
                    // Throws FormatException if the stored attribute is not in a GUID format.
                    return new Guid(value);
                }

                // Covers a failed access code, a null value and an empty value alike.
                s_Trace.Error(nameof(Fingerprint), nameof(Fingerprint) + ": failure by getting attribute");
                return Guid.Empty;
            }
        }

        private static Guid GenerateNewFingerPrint() => Guid.NewGuid();

        /// <inheritdoc/>
        public void GetDoParamValues(
            out Guid fingerprint,
            out IDictionary<EPOSExchangeParameter, IDoParameter> result)
        {
            var parameterAccess = new Dictionary<EPOSExchangeParameter, IDoParameter>();
            var encoderTypeInfo = GetCurrentValue(EncoderTypeInfo);
            parameterAccess.Add(
                EPOSExchangeParameter.EncoderAbsoule,
                new ToDoParameter(DoParameterType.Enumeration, encoderTypeInfo));
            var reconstructedFiltFrequency = GetCurrentValue(ReconstructedFiltFrequency);
            parameterAccess.Add(
                EPOSExchangeParameter.EncoderIncremental,
                new ToDoParameter(DoParameterType.Enumeration, reconstructedFiltFrequency));
            var aSinXRatio = GetCurrentValue(AsinXRatio);
            // Convert.ToInt32 turns a null value into 0 and throws if the value cannot be
            // converted.
            parameterAccess.Add(
                EPOSExchangeParameter.NoOfMultiturns,
                new ToDoParameter(DoParameterType.Enumeration, Convert.ToInt32(aSinXRatio)));
            var aCosYRatio = GetCurrentValue(AcosYRatio);
            parameterAccess.Add(
                EPOSExchangeParameter.NoOfRevolutions,
                new ToDoParameter(DoParameterType.Enumeration, aCosYRatio));

            result = parameterAccess;
            // The fingerprint is read after all four values, so it matches the state they were
            // taken from.
            fingerprint = Fingerprint;
            // Clearing comes last, after the values and fingerprint have been captured, so the
            // next change notification starts from an empty record.
            Symbols.ClearChangedDoParameters();
        }

        /// <inheritdoc/>
        public object GetCurrentValue(ushort parameterNumber) =>
            Symbols.getSymbol(DriveObjectId, parameterNumber)?.CurrentValue;

        /// <summary>
        /// Notifies systems that the entire dataset has been destroyed. This needs to be public as MC adaption needs
        /// to subscribe to this event.
        /// </summary>
        protected virtual void OnDataSetDestroyed() =>
            DataSetDestroyed?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// We do know which parameter numbers have been changed. All we need to do is to make sure that someone will
        /// update the fingerprint, so that we can notify the listeners.
        /// </summary>
        /// <param name="changedParameters">The changed parameters.</param>
        internal void FireNotificationForParameterNumbers(IEnumerable<string> changedParameters)
        {
            // The fingerprint is renewed on every notification, even one that touches none of the
            // four parameters.
            WriteNewFingerPrint();
            // A set, so a parameter number listed more than once still gives a single key.
            var changedParams = new HashSet<EPOSExchangeParameter>();

            // Matching is an exact string comparison against the decimal parameter number. For
            // example, changes {"2000", "29247", "5"} give {EncoderAbsoule, NoOfRevolutions}, and
            // "5" is ignored.
            if (changedParameters.Any(s => s == EncoderTypeInfo.ToString()))
            {
                _ = changedParams.Add(EPOSExchangeParameter.EncoderAbsoule);
            }

            if (changedParameters.Any(s => s == ReconstructedFiltFrequency.ToString()))
            {
                _ = changedParams.Add(EPOSExchangeParameter.EncoderIncremental);
            }

            if (changedParameters.Any(s => s == AsinXRatio.ToString()))
            {
                _ = changedParams.Add(EPOSExchangeParameter.NoOfMultiturns);
            }

            if (changedParameters.Any(s => s == AcosYRatio.ToString()))
            {
                _ = changedParams.Add(EPOSExchangeParameter.NoOfRevolutions);
            }

            // No event is raised when none of the four parameters changed.
            if (changedParams.Count > 0)
            {
                FireParameterChange(changedParams);
            }
        }

        /// <summary>
        /// Listeners get every changed key in one event, not one event per parameter.
        /// </summary>
        private void FireParameterChange(IEnumerable<EPOSExchangeParameter> changedParams) =>
            ParameterChanged?.Invoke(
                this,
                new DOParamEventArgs<EPOSExchangeParameter>(changedParams));

        /// <summary>
        /// Write fingerprint. This is intentionally isolated as the only way to write the fingerprint attribute to
        /// make sure that it always gets updated along the Symbol ACF.
        /// </summary>
        private void WriteNewFingerPrint()
        {
            var guid = GenerateNewFingerPrint();
            var guidString = guid.ToString();
            var attributeAccessCode =
                ConfigBase?.ConfigObject.AttributeAccess.SetAnyAttribute(McDriveTodoFingerprint, guidString);
            // A null code, which comes from a missing ConfigBase, is not traced; only a returned
            // code that is not okay is logged.
            if (attributeAccessCode != null && !attributeAccessCode.IsOkay)
            {
                s_Trace.Error(
                    nameof(WriteNewFingerPrint),
                    nameof(Fingerprint) + ": failure by setting attribute");
            }
        }
    }
}
