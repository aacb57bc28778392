// Stand-in for the host framework: an error id with its arguments, formatted for messages.
using System.Linq;

namespace Siemens.Automation.Basics.Diagnostics
{
    public class ErrorInfo
    {
        public ErrorInfo(int id, params object[] arguments)
        {
            Id = id;
            ArgumentList = arguments ?? new object[0];
        }

        public int Id { get; }
        public object[] ArgumentList { get; }

        /// <summary>The id, then the arguments in parentheses.</summary>
        public string Formatted() =>
            ArgumentList.Length == 0 ? Id.ToString() : Id + " (" + string.Join(", ", ArgumentList.Select(a => a?.ToString())) + ")";

        public override string ToString() => Formatted();

        public class Arguments : ErrorInfo
        {
            public Arguments(int id, params object[] arguments) : base(id, arguments) { }
        }
    }
}
