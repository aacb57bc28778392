using Siemens.Automation.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.CommandArguments
{
    /// <summary>
    /// The descriptions for undo and redo.
    /// </summary>
    public interface IUndoRedoTexts
    {
        /// <summary>
        /// Short description of the modification.
        /// </summary>
        MultiLanguageString SimpleDescription { get; }

        /// <summary>
        /// Full description of the modification.
        /// </summary>
        MultiLanguageString DetailedDescription { get; }

        /// <summary>
        /// Text for the undo and redo tooltips.
        /// </summary>
        MultiLanguageString TooltipText { get; }
    }
}
