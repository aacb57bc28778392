using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.CommandArguments
{
    /// <summary>
    /// A class for set multiple symbol change.
    /// </summary>
    public class MddMultipleSymbolChangeArgs : MddCommandArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="attributeAndValueDict">Parameter and value map will as command args used in setting.</param>
        /// <param name="undoRedoTexts">Description texts which used in UI.</param>
        public MddMultipleSymbolChangeArgs(Dictionary<string, object> attributeAndValueDict, IUndoRedoTexts undoRedoTexts)
            : base(undoRedoTexts)
        {
            // The dictionary is held by reference, so later changes by the caller show up when the
            // command runs.
            AttributesAndValues = attributeAndValueDict;
        }

        /// <summary>
        /// Get the attribute and new value
        /// </summary>
        public Dictionary<string, object> AttributesAndValues { get; }
    }
}
