// Stand-in for the host framework: an ACF of which one instance serves every config object, attached to the working context.
using Siemens.Automation.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Acf
{
    public interface ISingletonAcf : IAcf
    {
        bool Attach(IWorkingContext workingContext);
        void PostAttach();
        void PreDetach();
        void Detach();
        void PrepareRemove(IAcfManager acfManager);
    }
}
