// Stand-in for the host framework: the formatted text of a cascaded tool tip, read from its XML.
namespace Siemens.Automation.Basics.FormattedText.Model
{
    public class CascadingToolTip
    {
        /// <summary>The tool tip's text without its formatting.</summary>
        public string Text { get; set; }
    }
}
