// Stand-in for the host framework: the block of an editor frame's view: its toolbar follows the view's state.
namespace Siemens.Automation.FrameApplication
{
    public class ViewBlock
    {
        private readonly IViewFrame m_Frame;

        public ViewBlock(IViewFrame frame) { m_Frame = frame; }

        /// <summary>Asks the frame's toolbar to update its buttons; the stand-in's frames have no toolbar.</summary>
        public void UpdateToolbar() { }
    }
}
