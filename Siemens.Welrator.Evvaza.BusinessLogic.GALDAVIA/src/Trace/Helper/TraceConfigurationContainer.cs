/*
 * Holds the trigger settings of one trace: mode, trigger signal identity, event, thresholds, bit
 * mask and pattern, sample cycle, duration and pre-trigger. The properties keep these settings
 * within limits taken from symbol descriptions, the number of configured signals and the sample
 * count. Values come from three sources: device XML through ReadConfiguration, device symbol
 * values through UpdateConfiguration, and the property setters. A setter that changes a value
 * calls Flush, which sends a Serialize command to this instance; Execute passes it to onFlush,
 * which raises the logic's device-data-changed event. WriteXmlComplete writes the same fields back
 * in the XML layout that ReadConfiguration parses.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using static Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic.ConfigurationInspector.TriggerUserControl;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.CultureVariant;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.TechTrace.Editor.Interfaces.Presentation;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

#pragma warning disable 0169
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Helper
{
    /// <summary>
    /// Implements ICommandTarget so that the Serialize, UpdateConfiguration and ExpandRecordSignals
    /// commands this instance creates can be handled by its own Execute. Each of those commands
    /// sets CommandTarget to this.
    /// </summary>
    class TraceConfigurationContainer : ICommandTarget
    {
        /// <summary>
        /// Undo/redo text for the next Serialize or UpdateConfiguration command. The bit-pattern
        /// and threshold setters write it before they flush, the other setters leave it unchanged,
        /// and GetDescription returns it.
        /// </summary>
        String m_CurrentUndoString = null;
        /// <summary>
        /// Supplies the symbol descriptions, the device symbol values, the trace configuration's
        /// signal list, the sample count and the command processor that Flush uses.
        /// </summary>
        DeviceLogicGALDAVIA m_Logic;
        /// <summary>
        /// Event types that are valid for the current trigger signal. It stays null until the
        /// TraceableSymbolIdentification setter first detects a change.
        /// </summary>
        List<EventTypeEnumeration> m_MatchingEventTypes;

        // ITEM_PIT_69988  List of default signals extracted from tcxml 
        List<string> m_DefaultSignals;

        /// <summary>
        /// Lets callers set the undo text before an action that flushes, because only some setters
        /// write it themselves.
        /// </summary>
        internal String UndoString { get { return m_CurrentUndoString; } set { m_CurrentUndoString = value; } }

        /// <summary>
        /// Returns the list itself, not a copy. It is null before ReadConfiguration has run, and
        /// empty when the device data has no reader or no DefaultSignal elements.
        /// </summary>
        public List<string> DefaultSignals { get { return m_DefaultSignals; } }

        #region Config-Data


        /// <summary>
        /// Raw trigger settings. ReadConfiguration and UpdateConfiguration assign these fields
        /// directly, so they skip the clamping in the properties below and send no Serialize
        /// command.
        /// </summary>
        int m_TriggerMode = 0;
        uint m_TriggerSignal = 0;
        decimal m_SingleThreshold = 0;
        decimal m_LowerThreshold = 0;
        decimal m_UpperThreshold = 0;
        decimal m_TriggerCycle = 0;
        int m_TriggerDO = 0;
        int m_TriggerSignalArrayIndex = 0;
        uint m_TriggerSignalBitPattern = 0;
        uint m_TriggerSignalBitMask = 0;
        int m_TriggerEvent = 0;
        decimal m_TriggerDuration = 0;
        decimal m_TriggerCycleBase = 0;
        decimal m_TriggerCycleMax = 0;
        bool m_TriggerUseMaxDuration = false;
        decimal m_PreTrigger = 0;
        /// <summary>
        /// A value of -1 means no single bit is selected. The identification setter derives the bit
        /// mask from this index, and UpdateConfiguration derives the index back from the mask.
        /// </summary>
        int m_TriggerBitIndex = 0;

        /// <summary>
        /// Combines the DO id, parameter number, array index and bit index of the trigger signal.
        /// The getter narrows the int and uint fields to the ushort and short parameters of the
        /// identification type.
        /// </summary>
        internal TraceableSymbolIdentification TraceableSymbolIdentification
        {
            get
            {
                return new TraceableSymbolIdentification((ushort)m_TriggerDO, (ushort)m_TriggerSignal, (short)m_TriggerSignalArrayIndex, m_TriggerBitIndex);
            }
            set
            {
                // Each component is compared on its own, so assigning an identification equal to
                // the current one leaves the event, mask and pattern untouched and sends nothing.
                bool changed = false;
                if (m_TriggerBitIndex != value.BitIndex)
                {
                    changed = true;
                    m_TriggerBitIndex = value.BitIndex;
                }
                if (m_TriggerDO != value.DOId)
                {
                    changed = true;
                    m_TriggerDO = value.DOId;
                }
                if (m_TriggerSignal != value.ParameterNumber)
                {
                    changed = true;
                    m_TriggerSignal = value.ParameterNumber;
                }
                if (m_TriggerSignalArrayIndex != value.ArrayIndex)
                {
                    changed = true;
                    m_TriggerSignalArrayIndex = value.ArrayIndex;
                }
                if (changed)
                {
                    SetMatchingEventTypes(value);
                    // If the current event is not valid for the new signal, it falls back to the
                    // first valid event: BitTrue for a bit signal, RisingEdge otherwise.
                    if (m_MatchingEventTypes != null && !m_MatchingEventTypes.Contains((EventTypeEnumeration)m_TriggerEvent))
                        m_TriggerEvent = (int)m_MatchingEventTypes[0];

                    if (m_TriggerBitIndex != -1)
                    {
                        // A selected bit becomes a mask with exactly that bit set; for example,
                        // bit index 5 gives 1 << 5 = 0x20.
                        uint Mask = (uint)(1 << m_TriggerBitIndex);
                        m_TriggerSignalBitMask = Mask;
                        if (m_TriggerEvent == (int)EventTypeEnumeration.EqualBitPattern)
                            m_TriggerSignalBitPattern = Mask;
                    }
                    else
                    {
                        // Without a bit index, both the mask and the pattern are cleared, so a bit
                        // selection from the previous signal does not carry over.
                        m_TriggerSignalBitMask = 0;
                        m_TriggerSignalBitPattern = 0;
                    }
                    // Flush runs once for the whole identification change, not once per changed
                    // component.
                    Flush();
                }
            }
        }

        /// <summary>
        /// Sets the list of event types which are valid for the given TraceableSymbolIdentification.
        /// </summary>
        void SetMatchingEventTypes(TraceableSymbolIdentification tsi)
        {
            // A bit index other than -1 means a single bit is traced, so only the two bit-state
            // events are offered.
            if (tsi.BitIndex != -1)
            {
                m_MatchingEventTypes = new List<EventTypeEnumeration>() { EventTypeEnumeration.BitTrue, EventTypeEnumeration.BitFalse };
            }
            else
            {
                // determine if ts_id has REAL data type
                var sym = m_Logic.Symbols.getSymbolDescriptions()[tsi.DOId == 1 ? DOType.CONTROLUNIT : DOType.DRIVEUNIT][tsi.ParameterNumber];
                // DO id 1 selects the control-unit symbol table and any other id selects the
                // drive-unit table, indexed directly by parameter number. REAL signals get the
                // edge and range events only; all other data types also allow EqualBitPattern.
                if (sym.DataType == DriveSpecificType.REAL)
                {
                    m_MatchingEventTypes = new List<EventTypeEnumeration>() { EventTypeEnumeration.RisingEdge, EventTypeEnumeration.FallingEdge, EventTypeEnumeration.InRange, EventTypeEnumeration.OutOfRange };
                }
                else
                {
                    m_MatchingEventTypes = new List<EventTypeEnumeration>() { EventTypeEnumeration.RisingEdge, EventTypeEnumeration.FallingEdge, EventTypeEnumeration.InRange, EventTypeEnumeration.OutOfRange, EventTypeEnumeration.EqualBitPattern };
                }
            }
        }

        internal int TriggerMode
        {
            get
            {
                return m_TriggerMode;
            }
            set
            {
                // As with most setters here, assigning the current value does nothing and sends no
                // Serialize command.
                if (m_TriggerMode != value)
                {
                    m_TriggerMode = value;
                    Flush();
                }
            }
        }

        /// <summary>
        /// Mask and pattern are handled as a pair. The setter writes the undo text and flushes once
        /// if either part differs.
        /// </summary>
        internal BitMaskPattern BitMaskAndPattern
        {
            get
            {
                return new BitMaskPattern(m_TriggerSignalBitMask, m_TriggerSignalBitPattern);
            }
            set
            {
                if ((m_TriggerSignalBitPattern != value.Pattern) || (m_TriggerSignalBitMask != value.Mask))
                {
                    m_CurrentUndoString = String.Format(new MultiLanguageString("Text_Command_UndoRedo_Bitmuster", typeof(CultureVariant.Resources)).ToString(), new object[] { });
                    m_TriggerSignalBitPattern = value.Pattern;
                    m_TriggerSignalBitMask = value.Mask;
                    Flush();
                }
            }
        }

        /// <summary>
        /// A plain value pair. The constructor takes the mask first and the pattern second, which
        /// is the reverse of the field order.
        /// </summary>
        internal struct BitMaskPattern
        {
            internal BitMaskPattern(UInt32 mask, UInt32 pattern)
            {
                Pattern = pattern;
                Mask = mask;
            }

            internal UInt32 Pattern;
            internal UInt32 Mask;
        }

        /// <summary>
        /// Holds the event as the int value of EventTypeEnumeration, the same form that is written
        /// to XML and read from the device.
        /// </summary>
        internal int TriggerEvent
        {
            get
            {
                return m_TriggerEvent;
            }
            set
            {
                if (m_TriggerEvent != value)
                {
                    m_TriggerEvent = value;
                    Flush();
                }
            }
        }

        internal decimal TriggerCycle
        {
            get
            {
                // Reading the cycle also enforces a floor when more than four signals are
                // configured, and writes the result back to the fields. For example, cycle 1, base
                // 0.25 and duration 5 become cycle 4, base 4 and duration 8.
                if (m_Logic.TraceConfiguration.Signals.Count() > 4)
                {
                    m_TriggerCycle = Math.Max(4, m_TriggerCycle);
                    m_TriggerCycleBase = Math.Max(4, m_TriggerCycleBase);
                    m_TriggerDuration = Math.Max(2 * m_TriggerCycle, m_TriggerDuration);
                }

                return m_TriggerCycle;
            }
            set
            {
                // The setter applies the same floor to the cycle and the base first, but it does
                // not touch the duration.
                if (m_Logic.TraceConfiguration.Signals.Count() > 4)
                {
                    m_TriggerCycle = Math.Max(4, m_TriggerCycle);
                    m_TriggerCycleBase = Math.Max(4, m_TriggerCycleBase);
                }

                // The change check compares against the possibly raised cycle. The new value is
                // then clamped to the maximum from the constructor, raised to the base, or snapped
                // to a multiple of the base, checked in that order, so the maximum wins over the
                // base.
                if (m_TriggerCycle != value)
                {
                    if (value > m_TriggerCycleMax)
                    {
                        m_TriggerCycle = m_TriggerCycleMax;
                    }
                    else if (value < m_TriggerCycleBase)
                    {
                        m_TriggerCycle = m_TriggerCycleBase;
                    }
                    else if (value % m_TriggerCycleBase != 0)
                    {
                        // Convert.ToInt16 rounds the quotient to the nearest integer, with halves
                        // going to the even neighbour. With base 4, the value 14 gives 3.5 → 4 →
                        // 16, and the value 10 gives 2.5 → 2 → 8.
                        m_TriggerCycle = Convert.ToInt16(value / m_TriggerCycleBase) * m_TriggerCycleBase;
                    }
                    else
                    {
                        m_TriggerCycle = value;
                    }

                    Flush();
                }
            }
        }

        internal decimal TriggerCycleBase
        {
            get
            {
                // The getter ignores any value that was set or read from XML and recomputes the
                // base from the signal count: 4 when more than four signals are configured,
                // otherwise 0.25. A value passed to the setter lasts only until the next read.
                if (m_Logic.TraceConfiguration.Signals.Count() > 4)
                {
                    m_TriggerCycleBase = 4;
                }
                else
                {
                    m_TriggerCycleBase = 0.25m;      //initial values for 250us cycletime
                }

                return m_TriggerCycleBase;
            }
            set
            {
                if (m_TriggerCycleBase != value)
                {
                    m_TriggerCycleBase = value;
                    Flush();
                }
            }
        }

        internal decimal TriggerDuration
        {
            get
            {
                return m_TriggerDuration;
            }
            set
            {
                if (m_TriggerDuration != value)
                {
                    // The bounds are checked in order: first the maximum from TriggerMaxDuration,
                    // then a minimum of two cycles, then snapping to whole cycles. A value above
                    // the maximum is therefore not snapped.
                    if (value > this.TriggerMaxDuration)
                    {
                        m_TriggerDuration = TriggerMaxDuration;
                    }
                    else if (value < 2 * m_TriggerCycle) // Set Duration to minimum (2 * Cycle)
                    {
                        m_TriggerDuration = 2 * m_TriggerCycle;
                    }
                    else if (value % m_TriggerCycle != 0)
                    {
                        // Math.Round on a decimal rounds halves to even. With cycle 4, the value
                        // 14 gives 3.5 → 4 → 16, and the result is still capped at 3600000.
                        m_TriggerDuration = Math.Min(Math.Round(value / m_TriggerCycle) * m_TriggerCycle, 3600000);
                    }
                    else
                    {
                        m_TriggerDuration = value;
                    }

                    Flush();
                }
            }
        }

        internal decimal TriggerMaxDuration
        {
            get
            {
                // The longest possible trace is one cycle per sample, capped at 3600000; for
                // example, cycle 4 with 1000 samples gives 4000.
                return Math.Min(m_TriggerCycle * m_Logic.SampleCount, 3600000);
            }
        }

        internal bool TriggerUseMaxDuration
        {
            get
            {
                return m_TriggerUseMaxDuration;
            }
            set
            {
                if (m_TriggerUseMaxDuration != value)
                {
                    m_TriggerUseMaxDuration = value;
                    // Turning the flag on sets the duration to the maximum at once, without going
                    // through the duration setter. Turning it off leaves the duration as it was.
                    if (value)
                    {
                        m_TriggerDuration = TriggerMaxDuration;
                    }
                    Flush();
                }
            }
        }

        internal decimal PreTrigger
        {
            get
            {
                // In FreeRun mode the getter forces the stored pre-trigger to zero, so a value
                // loaded from XML or the device is discarded on the first read.
                if (m_TriggerMode == (int)PreTriggerModeEnumeration.FreeRun)
                {
                    m_PreTrigger = 0;
                }

                return m_PreTrigger;
            }
            set
            {
                if (m_PreTrigger != value)
                {
                    // The pre-trigger may not exceed the duration minus two cycles; duration 100
                    // with cycle 4 allows at most 92. Reading TriggerCycle here can also apply its
                    // four-signal floor to the fields.
                    if (value > TriggerDuration - 2 * TriggerCycle)
                    {
                        m_PreTrigger = TriggerDuration - 2 * TriggerCycle;
                    }
                    else if (value % m_TriggerCycle != 0)
                    {
                        // Snapping uses Convert.ToInt16, so halves round to even: with cycle 4,
                        // the value 10 gives 2.5 → 2 → 8, and the value 14 gives 3.5 → 4 → 16.
                        m_PreTrigger = Math.Min(Convert.ToInt16(value / m_TriggerCycle) * m_TriggerCycle, 3600000);
                    }
                    else
                    {
                        m_PreTrigger = value;
                    }

                    Flush();
                }
            }
        }

        public decimal UpperThreshold
        {
            get
            {
                return m_UpperThreshold;
            }
            set
            {
                if (m_UpperThreshold != value)
                {
                    // The undo text is built from a fixed label, the old value and the new value.
                    // It is formatted before the field changes, so the old value is still
                    // available.
                    m_CurrentUndoString = String.Format(new MultiLanguageString("Text_Command_UndoRedo_UpdateSignal", typeof(CultureVariant.Resources)).ToString(), new object[] { "Obergrenze", m_UpperThreshold, value });
                    m_UpperThreshold = value;
                    Flush();
                }
            }
        }

        public decimal LowerThreshold
        {
            get
            {
                return m_LowerThreshold;
            }
            set
            {
                if (m_LowerThreshold != value)
                {
                    // Same pattern as the upper threshold, with its own fixed label. The old value
                    // is captured before the assignment.
                    m_CurrentUndoString = String.Format(new MultiLanguageString("Text_Command_UndoRedo_UpdateSignal", typeof(CultureVariant.Resources)).ToString(), new object[] { "Untergrenze", m_LowerThreshold, value });
                    m_LowerThreshold = value;
                    Flush();
                }
            }
        }

        public decimal SingleThreshold
        {
            get
            {
                return m_SingleThreshold;
            }
            set
            {
                if (m_SingleThreshold != value)
                {
                    // The label depends on whether the current event is FallingEdge. The int event
                    // is compared with the enum value cast to uint, so the comparison happens on
                    // the numeric value.
                    if (TriggerEvent == (uint)EventTypeEnumeration.FallingEdge)
                    {
                        m_CurrentUndoString = String.Format(new MultiLanguageString("Text_Command_UndoRedo_UpdateSignal", typeof(CultureVariant.Resources)).ToString(), new object[] { "Untergrenze:", m_SingleThreshold, value });
                    }
                    else
                    {
                        m_CurrentUndoString = String.Format(new MultiLanguageString("Text_Command_UndoRedo_UpdateSignal", typeof(CultureVariant.Resources)).ToString(), new object[] { "Obergrenze:", m_SingleThreshold, value });
                    }

                    m_SingleThreshold = value;
                    Flush();
                }
            }
        }

        #endregion // Config-Data

        #region Init

        /// <summary>
        /// logic shortcut
        /// </summary>
        internal TraceConfigurationContainer(DeviceLogicGALDAVIA logic)
        {
            m_Logic = logic;

            // initialize CycleMax with ToolTime Sample Time.
            SymbolDescription ts_sd = m_Logic.Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4720];
            // The maximum cycle comes from the MaxValue of that symbol description and is read
            // once here. The TriggerCycle setter clamps against it, so m_Logic must have its
            // symbols loaded before construction.
            m_TriggerCycleMax = Convert.ToDecimal(ts_sd.MaxValue);
        }

        #endregion

        #region tcxml-Serialization
        /// <summary>
        /// Loads the trigger fields from the device-specific XML of the given trace configuration.
        /// </summary>
        internal void ReadConfiguration(ITraceConfiguration traceConfiguration)
        {
            XmlReader configurationReader = traceConfiguration.GetDeviceData();
            // The default-signal list is reset before the null check, so it is empty rather than
            // stale when there is no device data.
            this.m_DefaultSignals = new List<string>();
            if (configurationReader == null)
                return;

            // The first node read must be the root element with the expected local name; anything
            // else raises an XmlException with a localized message.
            configurationReader.Read();
            if (configurationReader.LocalName != "HSP185Configuration")
            {
                throw new XmlException(CultureVariant.Resources.XmlImportFormatNotRecognized);
            }

            // A fixed "." decimal separator makes parsing independent of the current culture and
            // matches the provider that WriteXmlComplete uses.
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.NumberDecimalSeparator = ".";

            // Every element is dispatched by its local name, whatever its depth, so the Trigger
            // wrapper and any unknown names are passed over.
            while (configurationReader.Read())
            {
                if (configurationReader.NodeType == XmlNodeType.Element)
                {
                    ReadConfigurationBasedOnLocalName(configurationReader, provider);
                }
            }

            configurationReader.Close();
            // After all fields are loaded, the duration is brought within the maximum, because the
            // fields were assigned without the property checks.
            UpdateTriggerDuration();
        }

        /// <summary>
        /// Each recognized element holds its value in its first attribute, and the field is
        /// assigned straight from that attribute without range checks or Flush. A repeated element
        /// overwrites the earlier value, except DefaultSignal, which appends.
        /// </summary>
        private void ReadConfigurationBasedOnLocalName(XmlReader configurationReader,
        NumberFormatInfo provider)
        {
            switch (configurationReader.LocalName)
            {
                //ITEM_PIT_69988 
                case "DefaultSignal":
                    // Each DefaultSignal element adds one string to the list, so the list keeps
                    // document order.
                    configurationReader.MoveToFirstAttribute();
                    this.m_DefaultSignals.Add(configurationReader.Value);
                    break;

                case "Mode":
                    configurationReader.MoveToFirstAttribute();
                    m_TriggerMode = Convert.ToInt32(configurationReader.Value, provider);
                    break;

                case "CycleBase":
                    configurationReader.MoveToFirstAttribute();
                    m_TriggerCycleBase = Convert.ToDecimal(configurationReader.Value, provider);
                    break;

                case "Cycle":
                    configurationReader.MoveToFirstAttribute();
                    m_TriggerCycle = Convert.ToDecimal(configurationReader.Value, provider);
                    break;

                case "UseMaxDuration":
                    configurationReader.MoveToFirstAttribute();
                    m_TriggerUseMaxDuration = Convert.ToBoolean(configurationReader.Value, provider);
                    break;

                case "Duration":
                    configurationReader.MoveToFirstAttribute();
                    m_TriggerDuration = Convert.ToDecimal(configurationReader.Value, provider);
                    break;

                case "PreTrigger":
                    configurationReader.MoveToFirstAttribute();
                    m_PreTrigger = Convert.ToDecimal(configurationReader.Value, provider);
                    break;

                case "Signal":
                    configurationReader.MoveToFirstAttribute();
                    m_TriggerSignal = Convert.ToUInt32(configurationReader.Value, provider);
                    break;

                // Names not handled here go to a second dispatcher, which ignores any name it does
                // not recognize.
                default:
                    ReadOtherConfigurationBasedOnLocalName(configurationReader, provider);
                    break;
            }
        }

        /// <summary>
        /// Continues the name dispatch for the bit, DO, array-index, event and threshold elements;
        /// an unmatched name changes nothing.
        /// </summary>
        private void ReadOtherConfigurationBasedOnLocalName(XmlReader configurationReader,
        NumberFormatInfo provider)
        {
            string local_name = configurationReader.LocalName;

            if (local_name == "SignalBitIndex")
            {
                configurationReader.MoveToFirstAttribute();
                m_TriggerBitIndex = Convert.ToInt32(configurationReader.Value, provider);
            }
            else
                if (local_name == "SignalBitPattern")
                {
                    configurationReader.MoveToFirstAttribute();
                    m_TriggerSignalBitPattern = Convert.ToUInt32(configurationReader.Value, provider);
                }
                else
                    if (local_name == "SignalBitMask")
                    {
                        configurationReader.MoveToFirstAttribute();
                        m_TriggerSignalBitMask = Convert.ToUInt32(configurationReader.Value, provider);
                    }
                    else
                        if (local_name == "DO")
                        {
                            configurationReader.MoveToFirstAttribute();
                            m_TriggerDO = Convert.ToInt32(configurationReader.Value, provider);
                        }
                        else
                            if (local_name == "SignalArrayIndex")
                            {
                                configurationReader.MoveToFirstAttribute();
                                m_TriggerSignalArrayIndex = Convert.ToInt32(configurationReader.Value, provider);
                            }
                            else
                                if (local_name == "Event")
                                {
                                    configurationReader.MoveToFirstAttribute();
                                    m_TriggerEvent = Convert.ToInt32(configurationReader.Value, provider);
                                }
                                else
                                    if (local_name == "SingleThreshold")
                                    {
                                        configurationReader.MoveToFirstAttribute();
                                        m_SingleThreshold = Convert.ToDecimal(configurationReader.Value, provider);
                                    }
                                    else
                                        if (local_name == "UpperThreshold")
                                        {
                                            configurationReader.MoveToFirstAttribute();
                                            m_UpperThreshold = Convert.ToDecimal(configurationReader.Value, provider);
                                        }
                                        else
                                            if (local_name == "LowerThreshold")
                                            {
                                                configurationReader.MoveToFirstAttribute();
                                                m_LowerThreshold = Convert.ToDecimal(configurationReader.Value, provider);
                                            }
        }

        /// <summary>
        /// Triggerdauer anpassen, wenn nötig.
        /// </summary>
        internal void UpdateTriggerDuration()
        {
            // With the max-duration flag set, the duration is made equal to the maximum. Otherwise
            // it is only lowered: with maximum 4000, a duration of 5000 becomes 4000 and 3000
            // stays 3000.
            if (TriggerUseMaxDuration)
                m_TriggerDuration = TriggerMaxDuration;
            else
                m_TriggerDuration = Math.Min(m_TriggerDuration, TriggerMaxDuration);
        }
        #endregion

        #region CommandUpdateConfiguration
        /// <summary>
        /// Executes the UpdateConfiguration command for the given record.
        /// </summary>
        /// <param name="record">The trace record passed to the command.</param>
        internal void FireCommandForOnlineConfig(ITraceRecord record)
        {
            // Loads the command processor from the online object's working context by type name,
            // unlike Flush, which uses the logic's own processor. The record is passed in a
            // one-element list, and the command targets this instance, whose Execute runs
            // UpdateConfiguration.
            ICommandProcessor lCmdProcessor = m_Logic.Strategy.EvvazaBasicsFacade.GetConfigObject(m_Logic.Strategy.OnlineObject).EvvazaBasicsFacade.WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
            List<ITraceRecord> recordList = new List<ITraceRecord>(1) { record };
            ICommand cmd = lCmdProcessor.CreateCommand("TechTrace.GALDAVIA.UpdateConfiguration", recordList);
            cmd.CommandTarget = this;
            lCmdProcessor.Execute(cmd);
        }

        /// <summary>
        /// Writes a root element with a version attribute and an empty deviceSubtype attribute,
        /// then a Trigger element with one child per field. Each child carries its value in a
        /// "value" attribute, which is the first attribute that ReadConfiguration reads.
        /// </summary>
        internal void WriteXmlComplete(XmlWriter xmlWriter)
        {
            try
            {
                // Uses the same "." separator as ReadConfiguration, so decimal values round-trip
                // whatever the current culture.
                NumberFormatInfo provider = new NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";

                xmlWriter.WriteStartElement("HSP185Configuration");
                xmlWriter.WriteAttributeString("version", "1.0");
                xmlWriter.WriteAttributeString("deviceSubtype", "");

                xmlWriter.WriteStartElement("Trigger");
                {
                    xmlWriter.WriteStartElement("Mode");
                    // TriggerMode is read through its plain getter. The other values come straight
                    // from the fields, so the getters' clamping for cycle, base and pre-trigger is
                    // not applied while writing.
                    xmlWriter.WriteAttributeString("value", TriggerMode.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("Signal");
                    xmlWriter.WriteAttributeString("value", m_TriggerSignal.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("SignalBitIndex");
                    xmlWriter.WriteAttributeString("value", m_TriggerBitIndex.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("SignalBitPattern");
                    xmlWriter.WriteAttributeString("value", m_TriggerSignalBitPattern.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("SignalBitMask");
                    xmlWriter.WriteAttributeString("value", m_TriggerSignalBitMask.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("SignalArrayIndex");
                    xmlWriter.WriteAttributeString("value", m_TriggerSignalArrayIndex.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("DO");
                    xmlWriter.WriteAttributeString("value", m_TriggerDO.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("Event");
                    xmlWriter.WriteAttributeString("value", m_TriggerEvent.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("Cycle");
                    xmlWriter.WriteAttributeString("value", m_TriggerCycle.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("CycleBase");
                    xmlWriter.WriteAttributeString("value", m_TriggerCycleBase.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("Duration");
                    xmlWriter.WriteAttributeString("value", m_TriggerDuration.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("UseMaxDuration");
                    // bool.ToString gives "True" or "False", which Convert.ToBoolean accepts when
                    // the file is read back.
                    xmlWriter.WriteAttributeString("value", m_TriggerUseMaxDuration.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("SingleThreshold");
                    xmlWriter.WriteAttributeString("value", m_SingleThreshold.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("UpperThreshold");
                    xmlWriter.WriteAttributeString("value", m_UpperThreshold.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("LowerThreshold");
                    xmlWriter.WriteAttributeString("value", m_LowerThreshold.ToString(provider));
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("PreTrigger");
                    xmlWriter.WriteAttributeString("value", m_PreTrigger.ToString(provider));
                    xmlWriter.WriteEndElement();
                }
                // The two end calls close the Trigger element first and then the root element.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
            }
            // We only need to catch the XML related exceptions here. Exceptions resulting from the specific Creation (file not accessible, not enough space) are catched by Strategy.ExportDeviceSpecificDataToFile
            catch (InvalidOperationException exceptionInvalidOp)
            {
                // Only these three exception types are passed to ExceptionHelper; any other
                // exception propagates to the caller.
                ExceptionHelper.handleException(exceptionInvalidOp);
            }
            catch (EncoderFallbackException exceptionEncoding)
            {
                ExceptionHelper.handleException(exceptionEncoding);
            }
            catch (ArgumentException exceptionArgument)
            {
                ExceptionHelper.handleException(exceptionArgument);
            }
        }

        /// <summary>
        /// Rebuilds the trigger settings and the signal list from the device's current symbol
        /// values. Returns false without changing any field when the header check fails, and true
        /// after notifying listeners.
        /// </summary>
        internal bool UpdateConfiguration()
        {
            // The configuration symbols are refreshed first so that the values read below are
            // current.
            m_Logic.Strategy.ReadConfigurationSymbols();

            var trace = m_Logic.Strategy.Symbols.getSymbol(1, 4768); // CXP_APP, Trace[1]

            string header = null;
            int i = 0;

            // The first eight values of the trace symbol are turned into characters to form the
            // header. With fewer values the header is shorter, and with none it stays null; either
            // way the comparison fails.
            foreach (var val in trace.CurrentValues)
            {
                header += Convert.ToChar(val).ToString();
                ++i;

                if (i >= 8)
                    break;
            }

            // The comparison is ordinal, so the header must match character for character,
            // including case.
            if (!string.Equals(header, "HSP185V2", StringComparison.Ordinal))
                return false;

            if (trace.CurrentValues != null)
            {
                m_TriggerMode = Convert.ToInt16(trace.CurrentValues[10]);         // CXP_APP, Trace[1].Mode
                m_TriggerEvent = Convert.ToInt16(trace.CurrentValues[9]);         // CXP_APP, Trace[1].Event
                m_TriggerUseMaxDuration = Convert.ToBoolean(trace.CurrentValues[11]);   // CXP_APP, Trace[1].Use_Max_Duration

                // The trigger signal arrives packed in one value and is split into parameter
                // number, DO id and array index by getSignalDescription.
                getSignalDescription(Convert.ToUInt32(m_Logic.Strategy.Symbols.getSymbol(1, 4711).CurrentValues[0]), // CXP_APP, Trace[1].Trigger_Signal
                    out m_TriggerSignal, out m_TriggerDO, out m_TriggerSignalArrayIndex);
                m_SingleThreshold = Convert.ToDecimal(m_Logic.Strategy.Symbols.getSymbol(1, 4712).CurrentValues[0]);    // CXP_APP, Trace[1].Trigger_Level_1
                m_LowerThreshold = Convert.ToDecimal(m_Logic.Strategy.Symbols.getSymbol(1, 4713).CurrentValues[0]);     // CXP_APP, Trace[1].Trigger_Level_2Low
                m_UpperThreshold = Convert.ToDecimal(m_Logic.Strategy.Symbols.getSymbol(1, 4714).CurrentValues[0]);     // CXP_APP, Trace[1].Trigger_Level_2HI
                m_TriggerSignalBitMask = Convert.ToUInt32(m_Logic.Strategy.Symbols.getSymbol(1, 4715).CurrentValues[0]);   // CXP_APP, Trace[1].Trigger_Mask
                m_TriggerSignalBitPattern = Convert.ToUInt32(m_Logic.Strategy.Symbols.getSymbol(1, 4716).CurrentValues[0]);   // CXP_APP, Trace[1].Trigger_Pattern
                m_TriggerCycle = Convert.ToDecimal(m_Logic.Strategy.Symbols.getSymbol(1, 4720).CurrentValues[0]);       // CXP_APP, Trace[1].Sample_time
                // calculating index from BitMask
                m_TriggerBitIndex = getBitIndexPosition(m_TriggerSignalBitMask);

                m_TriggerDuration = Convert.ToDecimal(m_Logic.Strategy.Symbols.getSymbol(1, 4721).CurrentValues[0]);   // CXP_APP, Trace[1].Trace_period;
                // The time shift is stored as its absolute value, so a negative device value
                // becomes a positive pre-trigger.
                m_PreTrigger = Math.Abs(Convert.ToDecimal(m_Logic.Strategy.Symbols.getSymbol(1, 4722).CurrentValues[0]));  // CXP_APP, Trace[1].Time_shift
                m_TriggerCycleBase = Convert.ToDecimal(m_Logic.Strategy.Symbols.getSymbol(1, 4723).CurrentValues[0]);   // CXP_APP, Trace[1].Sample_base
            }

            // Up to eight recorded-signal slots are read, and the loop stops at the first slot
            // whose parameter number is 0.
            int MaxTraceIndex = 8;

            List<TraceableSymbol> ts_sdList = new List<TraceableSymbol>(MaxTraceIndex);
            for (int TraceableIndex = 0; TraceableIndex < MaxTraceIndex; TraceableIndex++)
            {
                uint lRawParameter;
                int lDOId, lSubIndex;
                getSignalDescription(Convert.ToUInt32(m_Logic.Strategy.SignalsToRecord[TraceableIndex].CurrentValues[0]),   // CXP_APP, Trace[1].Traceable[i].Parameter/Parameter_Index
                    out lRawParameter, out lDOId, out lSubIndex);

                if (lRawParameter == 0) break;


                SymbolDescription sd = m_Logic.Symbols.getSymbolDescriptions()[lDOId == 1 ? DOType.CONTROLUNIT : DOType.DRIVEUNIT][lRawParameter];
                // Symbols with no array length get array index -1, and every recorded signal gets
                // bit index -1.
                TraceableSymbolIdentification ts_id = new TraceableSymbolIdentification((ushort)lDOId, (ushort)lRawParameter, sd.ArrayLength == 0 ? (short)-1 : (short)lSubIndex, -1);

                ts_sdList.Add(new TraceableSymbol(ts_id, sd));
            }

            int j = 0;
            foreach (TraceableSymbol ts_sd in ts_sdList)
            {
                // Each collected symbol becomes a new signal in the trace configuration. It is
                // marked selected and takes its unit, data type and presentation from the symbol
                // description.
                Siemens.TechTrace.Editor.Interfaces.TraceManagement.ITraceConfigurationSignal newSignal = m_Logic.TraceConfiguration.CreateSignal();
                SymbolDescription lSymbolDescription = ts_sd.SymbolDescription;

                newSignal.SetAddressInformation(ts_sd.DisplayNameNumeric, lSymbolDescription.DataType.ToString(), TraceDeviceStrategyGALDAVIA.getTraceSpecificType(lSymbolDescription), 0, TraceDeviceStrategyGALDAVIA.getTraceSpecificPresentation(lSymbolDescription));
                ((ITraceRecordSignal)newSignal).IsSelected = true;
                ((ITraceRecordSignal)newSignal).Unit = ts_sd.SymbolDescription.Unit;

                // Expandable signals get one boolean child per bit before the parent's name is
                // set.
                if (((ITraceRecordSignal)newSignal).IsExpandable)
                {
                    SetNameAndAddressForExpandedSignals(newSignal, lSymbolDescription);
                }
                newSignal.Name = ts_sd.DisplayName;
                newSignal.Comment = "";
                // Colors are taken by position, so s_DefaultColors must hold at least as many
                // entries as there are collected signals, which is at most eight.
                newSignal.DisplayColor = TraceDeviceStrategyGALDAVIA.s_DefaultColors[j];
                j++;
            }

            m_Logic.SampleCount = -1; // -1 für invalid measurement index
            // Listeners are notified once, after all fields and signals are in place.
            m_Logic.OnDeviceDataChanged(this, new EventArgs());
            return true;
        }

        /// <summary>
        /// Expands the signal into boolean children and names child k from entry k of the symbol's
        /// Bits table, or uses a localized reserved text when there is no such entry. Each child's
        /// address is the parent address with ".k" appended, and its bit offset is k, so a parent
        /// address A gives A.0, A.1 and so on.
        /// </summary>
        private static void SetNameAndAddressForExpandedSignals(ITraceConfigurationSignal newSignal, SymbolDescription ts_sd)
        {
            // Expand into individual bits for BYTE, WORD, DWORD and STRUCT
            ((ITraceRecordSignal)(newSignal)).ExpandRecordSignals(TraceConfigurationSignalTypeCode.BOOLEAN, "{0}", (new MultiLanguageString("Text_BOOL", typeof(V90Resources))).ToString(), TraceDisplayFormatPreset.HexDec);
            uint k = 0;
            foreach (ITraceRecordSignal expandedSignal in ((ITraceRecordSignal)(newSignal)).ExpandedRecordSignals)
            {
                if ((ts_sd.Bits != null) && (ts_sd.Bits.ContainsKey((int)k)))
                {
                    ((ITraceConfigurationSignal)expandedSignal).Name = ts_sd.Bits[(int)k].Name;
                }
                else
                {
                    ((ITraceConfigurationSignal)expandedSignal).Name = new MultiLanguageString("Text_Reserved", typeof(CultureVariant.Resources)).ToString();
                }

                ((ITraceConfigurationSignal)expandedSignal).SetAddressInformation(newSignal.Address + "." + k.ToString(), new MultiLanguageString("Text_BOOL", typeof(V90Resources)).ToString(), TraceConfigurationSignalTypeCode.BOOLEAN, k, TraceDisplayFormatPreset.HexDec);
                k++;
            }
        }

        /// <summary>
        /// Returns the position of the only set bit in the mask, or -1 when no bit or more than one
        /// bit is set: 0x08 gives 3, 0x0C gives -1, and 0 gives -1. The parameter hides the field
        /// of the same name, and only the argument is read.
        /// </summary>
        private int getBitIndexPosition(uint m_TriggerSignalBitMask)
        {
            int index = -1;
            if (m_TriggerSignalBitMask == 0)
                return -1;
            for (int i = 0; i < 32; i++)
            {
                // For i = 31, 1 << 31 is int.MinValue. The AND with the uint mask is evaluated as
                // long, so bit 31 is still detected correctly.
                int testFlag = (1 << i);
                if ((m_TriggerSignalBitMask & testFlag) != 0)
                {
                    if (index == -1)      // first active bit in mask
                        index = i;
                    else                  // more than one bit set
                        return -1;
                }
            }
            return index;
        }

        private void getSignalDescription(uint rawSignalValue, out uint parameterNr, out int doId, out int arrayIndex)
        {
            // The upper 16 bits give the parameter number, bits 8 to 15 masked and shifted right
            // by 10 give the DO id, and the low 8 bits give the array index. For example,
            // 0x00150403 gives parameter 0x15, DO id 0x0400 >> 10 = 1 and array index 3.
            parameterNr = (rawSignalValue & 0xffff0000) >> 16;
            doId = ((int)rawSignalValue & 0x0000ff00) >> 10;
            arrayIndex = (int)rawSignalValue & 0xff;
        }

        #region ICommandTarget Members

        /// <summary>
        /// Determines whether this instance is responsible for the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>
        /// 	<c>true</c> if this instance is responsible for the specified command; otherwise, <c>false</c>.
        /// </returns>
        bool ICommandTarget.IsResponsible(ICommand command)
        {
            // Mandantory parameter is NULL?
            if (null == command) throw new ArgumentNullException("command");

            // Branch depending on command
            switch (command.CommandID)
            {
                // Serialize
                case "TechTrace.GALDAVIA.Serialize": return true;

                // Update Configuration
                case "TechTrace.GALDAVIA.UpdateConfiguration": return true;

                // Other command ID -> invalid
                default: return false;
            }
        }

        /// <summary>
        /// Updates the command UI.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="updateUi">The update ui.</param>
        /// <returns>True on success.</returns>
        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            // Always update Standard
            return true;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>The command result.</returns>
        CommandResult ICommandTarget.Execute(ICommand command)
        {
            // Mandantory parameter is NULL?
            if (null == command) throw new ArgumentNullException("command");

            #region Serialize

            // Serialize      
            if ("TechTrace.GALDAVIA.Serialize" == command.CommandID)
            {
                // Serialize is the command that Flush sends; onFlush turns it into a
                // device-data-changed notification.
                return onFlush();
            }

            #endregion Serialize

            #region UpdateConfiguration

            if ("TechTrace.GALDAVIA.UpdateConfiguration" == command.CommandID)
            {
                // A false result from UpdateConfiguration, which comes from a header mismatch,
                // maps to Failed.
                if (!UpdateConfiguration())
                    return new CommandResult(CommandReturnCodes.Failed);
                else
                    return new CommandResult(CommandReturnCodes.Success);
            }

            #endregion UpdateConfiguration

            #region ExpandRecordSignals

            // Expects the command objects in the order that FlushRecordSignals builds them.
            if ("TechTrace.GALDAVIA.ExpandRecordSignals" == command.CommandID)
            {
                if (!ExpandRecordSignals(command))
                    return new CommandResult(CommandReturnCodes.Failed);
                else
                    return new CommandResult(CommandReturnCodes.Success);
            }

            #endregion ExpandRecordSignals        

            // Unknown command
            return new CommandResult(default(CommandReturnCodes));
        }

        #endregion // ICommandTarget

        // Update TechTrace
        private void Flush()
        {
            // Every Serialize command is aimed at this instance, so Execute passes it to onFlush.
            // The RequiresInputValidation argument is set to false, and GetDescription supplies
            // the current undo text for it.
            ICommand cmd = m_Logic.CommandProcessor.CreateCommand("TechTrace.GALDAVIA.Serialize");
            cmd.Arguments.Add("RequiresInputValidation", false);
            cmd.CommandTarget = this;
            m_Logic.CommandProcessor.Execute(cmd);
        }

        internal void FlushRecordSignals(ITraceRecordSignal signal, SymbolDescription sd)
        {
            // The command objects are a label, the signal and the symbol description, in that
            // order. ExpandRecordSignals reads positions 1 and 2, so the order must stay as it is.
            ICommand cmd = m_Logic.CommandProcessor.CreateCommand("TechTrace.GALDAVIA.ExpandRecordSignals");
            cmd.Arguments.Add("RequiresInputValidation", false);

            // expand record signals
            cmd.CommandObjects = new List<object>() { "ExpandRecordSignals", signal, sd };

            cmd.CommandTarget = this;
            m_Logic.CommandProcessor.Execute(cmd);
        }

        private bool ExpandRecordSignals(ICommand command)
        {
            // The casts throw an InvalidCastException if other object types are passed at these
            // positions; otherwise the method always reports success.
            ITraceRecordSignal signal = (ITraceRecordSignal)command.CommandObjects[1];
            SymbolDescription sd = (SymbolDescription)command.CommandObjects[2];

            SetNameAndAddressForExpandedSignals(signal, sd);

            return true;
        }

        /// <summary>
        /// Command execution for flush method
        /// </summary>
        /// <returns>fail/success execution</returns>
        private CommandResult onFlush()
        {
            // No change event is raised while the logic reports that it is flushing; the result is
            // Success either way.
            if (!m_Logic.IsFlushing)
                m_Logic.OnDeviceDataChanged(this, new EventArgs());

            return new CommandResult(CommandReturnCodes.Success);
        }

        /// <summary>
        /// Every command ID, known or unknown, is reported as an undo participant.
        /// </summary>
        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            // Mandantory parameter is NULL?
            if (null == command) throw new ArgumentNullException("command");

            // Branch depending on command
            switch (command.CommandID)
            {
                // Serialize
                case "TechTrace.GALDAVIA.Serialize": return TargetUndoBehavior.UndoParticipant;

                // UpdateConfiguration
                case "TechTrace.GALDAVIA.UpdateConfiguration": return TargetUndoBehavior.UndoParticipant;

                // Other command ID
                default: return TargetUndoBehavior.UndoParticipant;
            }
        }

        string ICommandTarget.CreateMacro(ICommand command)
        {
            // No macro text is produced for any command.
            return null;
        }

        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription
                                                   , out MultiLanguageString detailedDescription
                                                   , out MultiLanguageString tooltipText)
        {
            // Mandantory parameter is NULL?
            if (null == command) throw new ArgumentNullException("command");

            string commandId = command.CommandID;

            switch (commandId)
            {
                // Serialize
                case "TechTrace.GALDAVIA.Serialize":
                    // Serialize and UpdateConfiguration share the current undo text for all three
                    // descriptions, so whichever setter wrote it last determines the text.
                    simpleDescription = detailedDescription = tooltipText = (MultiLanguageString)m_CurrentUndoString;
                    break;

                // UpdateConfiguration
                case "TechTrace.GALDAVIA.UpdateConfiguration":
                    simpleDescription = detailedDescription = tooltipText = (MultiLanguageString)m_CurrentUndoString;
                    break;

                // Other command ID
                default:
                    // Any other command ID gets empty text for all three descriptions.
                    simpleDescription = detailedDescription = tooltipText = (MultiLanguageString)"";
                    break;
            }
        }

        #endregion
    }
}
