// Stand-in for the host framework: the domain logic behind a view.

namespace Siemens.Automation.FrameApplication
{
    public interface IViewDomainLogic
    {
        void SetView(IView view);
        void SetPayload(object payload);
    }
}
