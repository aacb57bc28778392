// Stand-in for the host framework: the attribute set of an online target (its online state, "OnlineState").
namespace Siemens.Automation.DomainModel
{
    public interface IOnlineTargetData
    {
    }
}
