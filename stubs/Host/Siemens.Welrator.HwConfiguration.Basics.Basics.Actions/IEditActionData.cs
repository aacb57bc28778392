// Stand-in for the host framework: the data of an edit action: the objects to edit and the property adapters asked for them.
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IEditActionData : IActionData
    {
        void Reset();
        void Init(IFeedbackContext feedbackContext, string reason);
        IActionDataEditItem AddItemToEdit(IConfigBase configObject);
        IPropertyContainer PropertyContainer { get; }
    }
}
