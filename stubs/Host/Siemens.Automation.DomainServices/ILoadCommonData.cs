// Stand-in for the host framework: data shared by all targets of one download.
namespace Siemens.Automation.DomainServices
{
    public interface ILoadCommonData
    {
    }
}
