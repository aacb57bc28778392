// Stand-in for the host framework: the host's slider, a WinForms TrackBar.

namespace Siemens.Automation.UI.Controls
{
    public class Slider : System.Windows.Forms.TrackBar
    {
        public int NumberInterval { get => TickFrequency; set => TickFrequency = value; }
    }
}
