// Stand-in for the host framework: the data of the find-and-replace task card: the text, the options and the direction.
using System;
using System.Collections.Generic;

namespace Siemens.Automation.FrameApplication.FindReplace
{
    public abstract class FindReplaceDataContainerBase
    {
        private readonly Dictionary<FindReplaceOption, bool> m_Options = new Dictionary<FindReplaceOption, bool>();

        public string FindText { get; set; } = string.Empty;
        public SearchDirection SearchDirection { get; set; }
        public bool MatchCase { get; set; }
        public bool WholeWordsOnly { get; set; }
        public bool UseWildcards { get; set; }
        public bool UseRegEx { get; set; }
        public bool FindInHiddenTexts { get; set; }
        public bool FindInSubstructures { get; set; }

        public event EventHandler<ButtonClickedEventArgs> ButtonClicked;

        /// <summary>Sets an option; visible tells whether the task card shows it.</summary>
        public void SetSearchOptions(FindReplaceOption option, bool value, bool visible = false)
        {
            m_Options[option] = value;
            if (option == FindReplaceOption.WholeWordsOnly)
                WholeWordsOnly = value;
        }

        /// <summary>What the task card does when one of its buttons is clicked.</summary>
        public void Click(Actions action) => ButtonClicked?.Invoke(this, new ButtonClickedEventArgs(action));
    }
}
