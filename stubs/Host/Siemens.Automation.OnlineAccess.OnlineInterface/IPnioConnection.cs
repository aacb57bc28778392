// Stand-in for the host framework: a PROFINET IO connection, with access to the data sets of its submodules.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public interface IPnioConnection : IConnection
    {
        IOamPnioDataSetControl Dataset { get; }
    }
}
