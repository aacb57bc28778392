// Stand-in for the host framework: the host's combo box, a WinForms ComboBox with read-only state, unit and prompt text.
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.Basics;

namespace Siemens.Automation.UI.Controls
{
    public class ComboBox : System.Windows.Forms.ComboBox
    {
        private bool m_ReadOnly;

        public ComboBoxDropDownListWidth ComoBoxDropDownListWidth { get; set; }
        /// <summary>Whether the combo box highlights when the mouse is over it.</summary>
        public new bool MouseHover { get; set; }

        /// <summary>The selected entry; selecting an entry the list does not have (yet) keeps the selection as it is.</summary>
        public new int SelectedIndex
        {
            get => base.SelectedIndex;
            set
            {
                if (value < Items.Count)
                    base.SelectedIndex = value;
            }
        }
        public bool DisplayContextMenu { get; set; }
        public bool DropDownActivated => DroppedDown;
        public ImageList ImageList { get; set; }
        public MultiLanguageString MultiLanguageText { get; set; }
        public string PromptText { get; set; }
        public List<int> SeparatorsList { get; set; } = new List<int>();
        public bool ShowPromptText { get; set; }
        public bool ShowUnitText { get; set; }
        public string UnitText { get; set; }

        /// <summary>A read-only combo box shows its value but cannot be changed.</summary>
        public bool ReadOnly
        {
            get => m_ReadOnly;
            set
            {
                m_ReadOnly = value;
                Enabled = !value;
            }
        }
    }
}
