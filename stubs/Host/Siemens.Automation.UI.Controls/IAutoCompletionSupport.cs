// Stand-in for the host framework: the auto-completion of one text box.
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    public interface IAutoCompletionSupport
    {
        void OpenIntellesense(AutoCompletionFilterInfo filterInfo);
    }
}
