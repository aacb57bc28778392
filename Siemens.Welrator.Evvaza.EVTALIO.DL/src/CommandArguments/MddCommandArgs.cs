namespace Siemens.Welrator.Evvaza.EVTALIO.DL.CommandArguments
{
    public class MddCommandArgs : IMddCommandArgs
    {
        /// <summary>
        /// The texts are stored unchecked, and a null here later makes GetDescription throw.
        /// </summary>
        public MddCommandArgs(IUndoRedoTexts undoRedoTexts)
        {
            ((IMddCommandArgs)this).UndoRedoTexts = undoRedoTexts;
        }

        /// <summary>
        /// Gets or sets a value indicating UndoRedoText.
        /// </summary>
        IUndoRedoTexts IMddCommandArgs.UndoRedoTexts { get; set; }
    }
}
