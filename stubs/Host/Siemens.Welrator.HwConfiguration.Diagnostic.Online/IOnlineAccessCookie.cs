// Stand-in for the host framework: the handle of one observed online attribute.
namespace Siemens.Welrator.HwConfiguration.Diagnostic.Online
{
    public interface IOnlineAccessCookie
    {
    }
}
