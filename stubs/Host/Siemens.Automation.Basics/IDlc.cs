// Stand-in for the host framework: a dynamically loaded component, created by the DLC manager and attached to a working context.
namespace Siemens.Automation.Basics
{
    public interface IDlc
    {
        bool Attach(IWorkingContext workingContext);
        void PostAttach();
        void PreDetach();
        void Detach();
        PreDetachResults CanUnload { get; }
        IWorkingContext WorkingContext { get; }
        string ClassName { get; }
        IDlc Clone(IWorkingContext workingContext);
    }
}
