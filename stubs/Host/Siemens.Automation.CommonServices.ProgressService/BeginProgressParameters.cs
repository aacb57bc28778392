// Stand-in for the host framework: how a progress starts: caption, text, steps, kind, whether it can be cancelled.
namespace Siemens.Automation.CommonServices.ProgressService
{
    public class BeginProgressParameters
    {
        public bool Cancelable { get; set; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public string DetailedText { get; set; }
        public int Steps { get; set; }
        public ProgressType ProgressType { get; set; }
    }
}
