// Stand-in for the host framework: small enums of Siemens.Automation.CommonServices.FeedbackService.
namespace Siemens.Automation.CommonServices.FeedbackService
{
    public enum ConfirmationResult { None = 0, Ok = 1, Cancel = 2, Yes = 6, No = 7 }
}
