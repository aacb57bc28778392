// Stand-in for the host framework: the host's splitter, a WinForms splitter with normal, minimum and maximum positions.
namespace Siemens.Automation.UI.Controls
{
    public class SpeedySplitter : System.Windows.Forms.Splitter
    {
        public int NormalPosition { get; set; }
        public int MaximumPosition { get; set; }
        public int MinimumPosition { get => MinSize; set => MinSize = value; }
    }
}
