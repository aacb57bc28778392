// Stand-in for the host framework: the data of an exchange action: the object exchanged, the new type and who takes part.
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IExchangeActionData : IActionData
    {
        /// <summary>The first item of the exchange: the object with its new type.</summary>
        object FirstItem { get; }
        IFeedbackContext FeedbackContext { get; }
        ActionReturnCode ReturnCode { get; set; }
        ActionRoles GetRoles(IConfigObject configObject);
    }
}
