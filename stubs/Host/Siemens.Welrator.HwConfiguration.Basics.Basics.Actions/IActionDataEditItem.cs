// Stand-in for the host framework: one object of an edit action, with the property adapters asked for it.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IActionDataEditItem
    {
        void AddPropertyAdapterRequest(string propertyName, string attributeName);
    }
}
