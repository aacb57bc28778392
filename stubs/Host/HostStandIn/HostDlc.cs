// Stand-in for the host framework: the base of the host services the DLC manager creates: attach, detach, class name.
using Siemens.Automation.Basics;

namespace HostStandIn
{
    public abstract class HostDlc : IDlc
    {
        public WorkingContext Context { get; private set; }
        public virtual bool Attach(IWorkingContext workingContext) { Context = (WorkingContext)workingContext; return true; }
        public virtual void PostAttach() { }
        public virtual void PreDetach() { }
        public virtual void Detach() { Context = null; }
        public PreDetachResults CanUnload => PreDetachResults.Ok;
        public IWorkingContext WorkingContext => Context;
        public string ClassName => GetType().FullName;
        public IDlc Clone(IWorkingContext workingContext) => null;
    }
}
