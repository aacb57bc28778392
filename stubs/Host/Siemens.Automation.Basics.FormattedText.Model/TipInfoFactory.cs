// Stand-in for the host framework: makes tips from plain text or cascaded tool tips (with the images their links use).
using System.Collections.Generic;
using System.IO;

namespace Siemens.Automation.Basics.FormattedText.Model
{
    public static class TipInfoFactory
    {
        public static TipInfo CreateTipInfo(string text) => new TipInfo(text);

        public static TipInfo CreateTipInfo(CascadingToolTip toolTip) => new TipInfo(toolTip?.Text) { Links = toolTip?.Links };

        public static TipInfo CreateTipInfo(CascadingToolTip toolTip, IDictionary<string, Stream> images) => CreateTipInfo(toolTip);
    }
}
