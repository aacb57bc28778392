// Stand-in for the host framework: small enums of Siemens.Automation.Basics.
namespace Siemens.Automation.Basics
{
    public enum PreDetachResults
    {
        Ok = 0, OK = 0, Succeeded = 0, HasSucceeded = 0, DetachOk = 0, Detach = 0, CanDetach = 0, CanUnload = 0,
        AllowUnload = 0, OKToUnload = 0, Unloadable = 0,
        Cancel = 1, DenyUnload = 1, ShowErrorMessage = 2, Undefined = 3
    }
}
