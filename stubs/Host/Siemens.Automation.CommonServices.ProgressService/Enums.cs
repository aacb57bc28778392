// Stand-in for the host framework: small enums of Siemens.Automation.CommonServices.ProgressService.
namespace Siemens.Automation.CommonServices.ProgressService
{
    public enum ProgressType { Progress, Endless, HighAmountOfData }
}
