// Stand-in for the host framework: gives a text box auto-completion: its text filters the solution provider's solutions.
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    public static class AutoCompletionSupportFactory
    {
        public static void CreateForControl(Control control, IAutoCompletionSolutionProvider solutionProvider, IServiceProvider serviceProvider)
        {
            control.TextChanged += (sender, e) =>
                solutionProvider.SetFilter(new AutoCompletionFilterInfo(control.Text, AutoCompletionFilterReason.TextChanged));
        }
    }
}
