// Stand-in for the host framework: the outcome of a command: a return code and a value.
namespace Siemens.Automation.CommonServices
{
    public class CommandResult
    {
        public CommandResult(CommandReturnCodes returnCode) { ReturnCode = returnCode; }
        public CommandResult(CommandReturnCodes returnCode, object returnValue) : this(returnCode) { ReturnValue = returnValue; }

        public CommandReturnCodes ReturnCode { get; set; }
        public object ReturnValue { get; set; }

        public override string ToString() => Name(ReturnCode) + (ReturnValue != null ? " " + ReturnValue : "");

        /// <summary>One name per value, though the enum has several spellings for it.</summary>
        private static string Name(CommandReturnCodes code) =>
            code == CommandReturnCodes.Success ? "Success" : code == CommandReturnCodes.Failure ? "Failure" : code.ToString();
    }
}
