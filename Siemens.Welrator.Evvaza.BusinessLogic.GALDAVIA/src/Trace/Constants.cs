/*
 * Holds the shared string keys and numeric limits for the GALDAVIA trace logic: resource and
 * property-page ids, XML element and attribute names, command ids, undo texts, grid column names,
 * value ranges and display data-type names.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace
{
    /// <summary>
    /// Internal constants for GALDAVIA trace device logic.
    /// </summary>
    internal class Constants
    {
        // Resource keys
        public const string PvcContentDescriptions = "PvcContentDescriptions";
        /// <summary>
        /// Resource key for error description texts; PvcContentDescriptions above is the matching
        /// key for property page content.
        /// </summary>
        public const string ErrorDescriptions = "ErrorDescriptions";

        /// <summary>
        /// Tab and tree node ids for the property view.
        /// </summary>
        internal const string PvcTabId = "Global_Properties";
        internal const string PvcNodeId = "TreeNodeConfiguration";

        // XML (de)serialization names
        internal const string XmlHSP185Configuration = "HSP185Configuration";
        /// <summary>
        /// Names used to write and read the trace configuration as XML; changing any of them means
        /// XML already saved under the old name is no longer found.
        /// </summary>
        internal const string XmlTriggerAttributeNodeName = "Trigger";
        internal const string XmlTriggerMode = "Mode";
        internal const string XmlTriggerSignal = "Signal";
        internal const string XmlTriggerSignalBitIndex = "SignalBitIndex";
        internal const string XmlTriggerSignalArrayIndex = "SignalArrayIndex";
        internal const string XmlTriggerSignalBitPattern = "SignalBitPattern";
        internal const string XmlTriggerSignalBitMask = "SignalBitMask";
        internal const string XmlTriggerTagDO = "DO";
        internal const string XmlTriggerEvent = "Event";
        internal const string XmlTriggerCycle = "Cycle";
        internal const string XmlTriggerCycleBase = "CycleBase";
        internal const string XmlTriggerDuration = "Duration";
        internal const string XmlTriggerUseMaxDuration = "UseMaxDuration";
        internal const string XmlSingleThreshold = "SingleThreshold";
        internal const string XmlLowerThreshold = "LowerThreshold";
        internal const string XmlUpperThreshold = "UpperThreshold";
        internal const string XmlPreTrigger = "PreTrigger";
        internal const string XmlDefaultSignal = "DefaultSignal";

        // Command keys
        internal const string CommandUpdate = "TechTrace.GALDAVIA.UpdateRow";
        /// <summary>
        /// Command ids for the signal grid; CommandRename reuses a common id instead of a
        /// GALDAVIA-specific one.
        /// </summary>
        internal const string CommandCreate = "TechTrace.GALDAVIA.CreateRow";
        internal const string CommandDelete = "TechTrace.GALDAVIA.RemoveSignal";
        internal const string CommandCopy = "TechTrace.GALDAVIA.Grid.Copy";
        internal const string CommandPaste = "TechTrace.GALDAVIA.Grid.Paste";
        internal const string CommandCut = "TechTrace.GALDAVIA.Grid.Cut";
        internal const string CommandRename = "Common.Rename";
        /// <summary>
        /// German, user-visible undo texts for deleting, adding and pasting signals.
        /// </summary>
        internal const string UndoTextDeleteSignal = "Signal löschen";
        internal const string UndoTextAddSignal = "Signal hinzufügen";
        internal const string UndoTextPasteSignal = "Signal einfügen";

        /// <summary>
        /// Column names in the auto-completion grid.
        /// </summary>
        internal const string AutoCompletionGridColumnName = "ColumnParamName";
        internal const string AutoCompletionGridColumnAddress = "ColumnParamNo";
        internal const string AutoCompletionGridColumnDataType = "ColumnDataType";

        /// <summary>
        /// Property names that property adapters use for the event type and the trigger tag.
        /// </summary>
        internal const string PropertyAdapterEventType = "EventType";
        internal const string PropertyAdapterTriggerTag = "TriggerTag";

        /// <summary>
        /// Tolerance for comparing floating-point values, since exact equality is unreliable after
        /// arithmetic.
        /// </summary>
        internal const double EqualityEpsilon = 1e-9;

        // Limits
        internal const uint DriveObjectId = 1;
        /// <summary>
        /// Duration and pre-trigger both range from 0 to 3600000.
        /// </summary>
        internal const double LowerLimitDuration = 0;
        internal const double UpperLimitDuration = 3600000;
        internal const double LowerLimitPreTrigger = 0;
        internal const double UpperLimitPreTrigger = 3600000;
        /// <summary>
        /// The base cycle ranges from 0.03125 (1/32) to 4.
        /// </summary>
        internal const double LowerLimitBaseCycle = 0.03125;
        internal const double UpperLimitBaseCycle = 4;

        /// <summary>
        /// Range for the trace cycle.
        /// </summary>
        internal const double LowerLimitTraceCycle = 0;
        internal const double UpperLimitTraceCycle = 60000;

        /// <summary>
        /// Parameter name of the fault status word, together with the two values compared against
        /// it.
        /// </summary>
        internal const string StatusWordFaults = "r2139";
        internal const int StatusWordFaultValue = 8;
        internal const int StatusWordWarningValue = 128;
        /// <summary>
        /// Signal-count limits: 8 is the largest number of signals, and 4 is the signal limit tied
        /// to the lower base cycle.
        /// </summary>
        internal const int LowerBaseCycleSignalLimit = 4;
        internal const int MaxSignalAmount = 8;

        /// <summary>
        /// Number of decimal places used when rounding.
        /// </summary>
        internal const int RoundDigits = 3;

        /// <summary>
        /// Data-type names used for display; INVALID covers types that map to none of the others.
        /// </summary>
        internal const string DisplayDataTypeBool = "BOOL";
        internal const string DisplayDataTypeBitEnumerated = "BIT_ENUMERATED";
        internal const string DisplayDataTypeEnumerated = "ENUMERATED";
        internal const string DisplayDataTypeFloat = "FLOAT";
        internal const string DisplayDataTypeUnsignedInteger = "UNSIGNED_INTEGER";
        internal const string DisplayDataTypeInteger = "INTEGER";
        internal const string DisplayDataTypeInvalid = "INVALID";
    }
}
