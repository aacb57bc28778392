// Stand-in for the host framework: the enums of Siemens.Automation.Basics.DataBinding.

namespace Siemens.Automation.Basics.DataBinding
{
    public enum AutoCompleteSolutionColumnType { Standard, String, Text, Value }
    public enum AutoCompletionFilterReason { UserTriggered, TextChanged, TextEdited, ReturnKeyPressed, DropdownButtonClicked, FirstLevelChanged, TextboxFocusLost }
}
