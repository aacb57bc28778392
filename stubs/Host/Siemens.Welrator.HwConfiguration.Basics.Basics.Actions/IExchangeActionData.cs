// Stand-in for the host framework: the data of a module exchange: the exchanged object, the new type and the roles of the objects taking part.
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
