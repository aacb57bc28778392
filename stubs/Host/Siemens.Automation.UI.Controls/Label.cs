// Stand-in for the host framework: the host's label, a WinForms Label with multi-language text and styles.
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Theming;

namespace Siemens.Automation.UI.Controls
{
    public class Label : System.Windows.Forms.Label
    {
        private MultiLanguageString m_MultiLanguageText;

        public LabelLine LabelLines { get; set; }
        public SchemaType SchemaType { get; set; }
        public LabelStyle Style { get; set; }
        public Theme Theme => ThemeManager.Instance.GetTheme();

        /// <summary>The label shows the multi-language text in the current language.</summary>
        public MultiLanguageString MultiLanguageText
        {
            get => m_MultiLanguageText;
            set
            {
                m_MultiLanguageText = value;
                if (value != null)
                    Text = value.ToString();
            }
        }
    }
}
