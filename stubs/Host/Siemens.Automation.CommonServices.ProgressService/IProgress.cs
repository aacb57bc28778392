// Stand-in for the host framework: one running progress; disposing it ends it.
using System;

namespace Siemens.Automation.CommonServices.ProgressService
{
    public interface IProgress : IDisposable
    {
        bool IsCancelRequested { get; }
        void Update(UpdateParameters parameters);
    }
}
