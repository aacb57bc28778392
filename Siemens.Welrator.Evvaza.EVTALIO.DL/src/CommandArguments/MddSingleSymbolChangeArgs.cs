namespace Siemens.Welrator.Evvaza.EVTALIO.DL.CommandArguments
{
    /// <summary>
    /// The class for single symbol change
    /// </summary>
    public class MddSingleSymbolChangeArgs : MddCommandArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="attributeName">The name of the attribute</param>
        /// <param name="newValue">The new value of the attribute</param>
        /// <param name="undoRedoTexts">Descriptions user in the UI.</param>
        public MddSingleSymbolChangeArgs(string attributeName, object newValue, IUndoRedoTexts undoRedoTexts)
            :base(undoRedoTexts)
        {
            // Neither value is checked here, and a null new value throws NullReferenceException
            // when the change is applied.
            AttributeName = attributeName;
            NewValue = newValue;
        }

        /// <summary>
        /// Get the attribute name
        /// </summary>
        public string AttributeName { get; }

        /// <summary>
        /// Get the new value
        /// </summary>
        public object NewValue { get; }
    }
}
