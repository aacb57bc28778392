// Stand-in for the host framework: small enums of Siemens.Automation.CommonServices.ClipboardService.
namespace Siemens.Automation.CommonServices.ClipboardService
{
    public enum Operation { COPY = 0, CUT = 1 }
}
