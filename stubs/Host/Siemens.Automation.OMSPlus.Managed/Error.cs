// Stand-in for the host framework: the result of an object-model call.

namespace Siemens.Automation.OMSPlus.Managed
{
    public struct Error
    {
        public enum Code_E { S_OK = 0, E_FAIL = 1, E_OBJECT_NOT_FOUND = 2, E_ATTR_NOT_AVAILABLE = 3 }

        public Error(Code_E code) { Code = code; }

        public Code_E Code { get; }
        public bool Failed => Code != Code_E.S_OK;
        public bool Succeeded => !Failed;
        public static Error Ok => new Error(Code_E.S_OK);
    }
}
