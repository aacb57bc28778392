// Stand-in for the host framework: the session state of a view: taken before the view sleeps or its context leaves, restored afterwards.
namespace Siemens.Automation.FrameApplication
{
    public interface IViewSessionState
    {
        object GetSession(SessionReason reason);
        void RestoreSession(object session, SessionReason reason);
    }
}
