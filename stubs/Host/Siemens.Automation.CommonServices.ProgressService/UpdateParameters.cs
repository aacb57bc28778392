// Stand-in for the host framework: the next state of a running progress.
namespace Siemens.Automation.CommonServices.ProgressService
{
    public class UpdateParameters
    {
        public int Step { get; set; }
        public string Text { get; set; }
        public string DetailedText { get; set; }
    }
}
