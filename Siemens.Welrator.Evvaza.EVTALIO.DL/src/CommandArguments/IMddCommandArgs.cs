namespace Siemens.Welrator.Evvaza.EVTALIO.DL.CommandArguments
{
    /// <summary>
    /// Arguments of a parameter change command.
    /// </summary>
    public interface IMddCommandArgs
    {
        /// <summary>
        /// Gets or sets the texts shown for undo and redo.
        /// </summary>
        IUndoRedoTexts UndoRedoTexts { get; set; }
    }
}
