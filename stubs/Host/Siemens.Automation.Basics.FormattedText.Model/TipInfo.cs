// Stand-in for the host framework: a formatted tip (text with links) shown in a cascaded tool tip.
using System.Collections.Generic;

namespace Siemens.Automation.Basics.FormattedText.Model
{
    public class TipInfo
    {
        public TipInfo(string text = null) { Text = text; }

        public string Text { get; set; }
        /// <summary>The targets of the tip's links.</summary>
        public List<string> Links { get; set; }
        public override string ToString() => Text ?? string.Empty;
    }
}
