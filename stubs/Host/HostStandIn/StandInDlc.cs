// Stand-in for the host framework: the plain DLC life cycle the host's own services share.
using Siemens.Automation.Basics;

namespace HostStandIn
{
    public abstract class StandInDlc : IDlc
    {
        public IWorkingContext WorkingContext { get; private set; }
        public virtual bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return true;
        }
        public virtual void PostAttach() { }
        public virtual void PreDetach() { }
        public virtual void Detach() { }
        public PreDetachResults CanUnload => PreDetachResults.Ok;
        public string ClassName => GetType().FullName;
        /// <summary>A new instance of the same service, attached to the given context.</summary>
        public virtual IDlc Clone(IWorkingContext workingContext)
        {
            var clone = (IDlc)System.Activator.CreateInstance(GetType());
            clone.Attach(workingContext);
            return clone;
        }
    }
}
