// Stand-in for the host framework: small enums of Siemens.Automation.Basics.DataBinding.
namespace Siemens.Automation.Basics.DataBinding
{
    public enum PropertyChangedReason { Other = 0, UserChange = 1, Reset = 2 }

    public enum ErrorState { None = 0, Ok = 0, Warning = 1, Error = 2, DataError = 3, ValueOutOfRange = 4, RestrictionError = 5, FatalError = 6 }

    public enum AutoCompleteSolutionColumnType { Standard, String, Text, Value }

    public enum AutoCompletionFilterReason { UserTriggered, TextChanged, TextEdited, ReturnKeyPressed, DropdownButtonClicked, FirstLevelChanged, TextboxFocusLost }
}
