// Stand-in for the host framework: a view shown in a view frame: its control, payload and domain logic.
using System.Windows.Forms;

namespace Siemens.Automation.FrameApplication
{
    public interface IView
    {
        IViewFrame ViewFrame { get; set; }
        Control Control { get; }
        void SetDomainLogic(IViewDomainLogic domainLogic);
        void SetPayload(object payload);
    }
}
