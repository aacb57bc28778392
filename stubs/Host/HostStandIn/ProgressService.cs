// Stand-in for the host framework: the progress service: a progress prints its caption, steps and end.
using System;
using Siemens.Automation.CommonServices.ProgressService;

namespace HostStandIn
{
    /// <summary>
    /// Prints progress start, steps and end to the console; a cancelable progress cancels when
    /// Host.Answer is "cancel".
    /// </summary>
    public class ProgressService : StandInDlc, IProgressService
    {
        public const string DlcName = "Siemens.Automation.FrameApplication.Progress";

        public IProgress BeginProgress(BeginProgressParameters parameters)
        {
            Console.WriteLine("progress " + parameters.Caption + ": " + parameters.Text);
            return new Progress(parameters);
        }

        private sealed class Progress : IProgress
        {
            private readonly BeginProgressParameters m_Parameters;
            public Progress(BeginProgressParameters parameters) { m_Parameters = parameters; }
            public bool IsCancelRequested => m_Parameters.Cancelable && Host.Answer == "cancel";
            public void Update(UpdateParameters parameters) =>
                Console.WriteLine("progress " + parameters.Step + "/" + m_Parameters.Steps + " " + parameters.Text);
            public void Dispose() => Console.WriteLine("progress done");
        }
    }
}
