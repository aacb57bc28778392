// Stand-in for the host framework: small enums of Siemens.Automation.Basics.
namespace Siemens.Automation.Basics
{
    public enum PreDetachResults { Ok, Cancel, OK = Ok }
}
