// Stand-in for the host framework: the general error codes of failed calls.

namespace Siemens.Automation.Basics.Diagnostics
{
    public enum ErrorCodes
    {
        FAILED_GENERAL_EXCEPTION = 0x1001,
        FAILED_COM_EXCEPTION = 0x1002,
        FAILED_ACCESS_EXCEPTION = 0x1003
    }
}
