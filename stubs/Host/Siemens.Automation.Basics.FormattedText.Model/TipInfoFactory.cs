// Stand-in for the host framework: turns a formatted tool tip and its images into a tip.
using System.Collections.Generic;
using System.IO;

namespace Siemens.Automation.Basics.FormattedText.Model
{
    public static class TipInfoFactory
    {
        public static TipInfo CreateTipInfo(CascadingToolTip toolTip, Dictionary<string, Stream> images) => new TipInfo(toolTip.Text);
    }
}
