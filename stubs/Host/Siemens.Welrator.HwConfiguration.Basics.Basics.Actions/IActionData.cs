// Stand-in for the host framework: the data of a running action (create, copy, exchange).
namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IActionData
    {
        IConfigBase CurrentObject { get; }
    }
}
