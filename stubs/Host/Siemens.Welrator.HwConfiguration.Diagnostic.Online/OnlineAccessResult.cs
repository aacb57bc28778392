// Stand-in for the host framework: the outcome of an online access: an error code and a result state.
using Siemens.Automation.DomainServices;

namespace Siemens.Welrator.HwConfiguration.Diagnostic.Online
{
    public class OnlineAccessResult
    {
        public enum Result
        {
            ERROR_none = 0,
            online_state_empty = 100,
            set_symbol_attribute_failed = 101,
            ERROR_failed_variable_container_creation_failed = 102
        }

        public int ErrorCode { get; set; }
        public OnlineErrorState ResultCode { get; set; }

        public override string ToString() => ResultCode + " (" + ErrorCode + ")";
    }
}
