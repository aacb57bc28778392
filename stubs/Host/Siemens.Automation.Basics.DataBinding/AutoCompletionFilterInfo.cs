// Stand-in for the host framework: the filter of an auto-completion request: the typed text and why it was asked.

namespace Siemens.Automation.Basics.DataBinding
{
    public class AutoCompletionFilterInfo
    {
        public AutoCompletionFilterInfo() { }

        public AutoCompletionFilterInfo(string filterText, AutoCompletionFilterReason filterReason)
        {
            FilterText = filterText;
            FilterReason = filterReason;
        }

        public string FilterText { get; set; }
        public AutoCompletionFilterReason FilterReason { get; set; }
    }
}
