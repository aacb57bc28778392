// Stand-in for the host framework: the formats of a date entry field.
namespace Siemens.Automation.UI.Controls
{
    public enum DateEntryControlFormatPattern
    {
        LongDate = 0,
        LongTime = 1
    }
}
