// Stand-in for the host framework: creates formatted tool tip contents.
namespace Siemens.Automation.Basics.FormattedText.Model
{
    public static partial class TipInfoFactory
    {
        public static TipInfo CreateTipInfo(string text) => new TipInfo(text);
    }
}
