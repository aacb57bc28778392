using Siemens.Automation.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.CommandArguments
{
    /// <summary>
    /// The description for undo redo.
    /// </summary>
    public class UndoRedoTexts : IUndoRedoTexts
    {
        /// <summary>
        /// Constructor for UndoRedoText
        /// </summary>
        /// <param name="simpleDescription">Short description of the modification.</param>
        /// <param name="detailedDescription">Full description of the modification.</param>
        public UndoRedoTexts(MultiLanguageString simpleDescription, MultiLanguageString detailedDescription, MultiLanguageString tooltipText)
        {
            // Values are stored as given, so null texts reach the undo and redo descriptions and
            // the status bar.
            SimpleDescription = simpleDescription;
            DetailedDescription = detailedDescription;
            TooltipText = tooltipText;
        }

        /// <summary>
        /// Short description of the modification.
        /// Also used to display the current modification state in the HW Configuration editor in the status bar.
        /// </summary>
        public MultiLanguageString SimpleDescription { get; }

        /// <summary>
        /// Full description of the modification.
        /// Is also used to display the current modification state in the HW Configuration editor in the status bar.
        /// </summary>
        public MultiLanguageString DetailedDescription { get; }

        /// <summary>
        /// Full description of the modification.Descriptions of the undo and redo menu items.
        /// Is also used to display the text for the undo and redo tooltips in the StatusBar: For example "Undo Setting", "Redo Setting".
        /// </summary>
        public MultiLanguageString TooltipText { get; }
    }
}
