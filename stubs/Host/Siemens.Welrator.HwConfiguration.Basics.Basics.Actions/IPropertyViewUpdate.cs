// Stand-in for the host framework: asks the property view to show its sections again.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IPropertyViewUpdate
    {
        void UpdatePropertyView();
    }
}
