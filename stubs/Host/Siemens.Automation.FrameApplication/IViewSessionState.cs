// Stand-in for the host framework: a view whose state the host keeps between sessions.
namespace Siemens.Automation.FrameApplication
{
    public interface IViewSessionState
    {
        object GetSession(SessionReason sessionReason);
        void RestoreSession(object session, SessionReason sessionReason);
    }
}
