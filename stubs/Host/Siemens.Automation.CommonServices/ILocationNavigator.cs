// Stand-in for the host framework: leads from a message to the place in the project it is about.
namespace Siemens.Automation.CommonServices
{
    public interface ILocationNavigator
    {
    }
}
