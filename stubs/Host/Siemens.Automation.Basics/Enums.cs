// Stand-in for the host framework: small enums of Siemens.Automation.Basics.
namespace Siemens.Automation.Basics
{
    public enum PreDetachResults { Ok, Cancel,
        OK = Ok, CanDetach = Ok, CanUnload = Ok, AllowUnload = Ok, Detach = Ok, DetachOk = Ok, HasSucceeded = Ok, OKToUnload = Ok, Succeeded = Ok, Unloadable = Ok,
        Undefined = Ok, DenyUnload = Cancel, ShowErrorMessage = Cancel }
}
