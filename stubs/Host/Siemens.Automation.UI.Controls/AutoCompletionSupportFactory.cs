// Stand-in for the host framework: gives a text box auto-completion: its text filters the solution provider's solutions; leaving it takes the preselected (or only) solution.
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    public static class AutoCompletionSupportFactory
    {
        public static IAutoCompletionSupport CreateForControl(Control control, IAutoCompletionSolutionProvider solutionProvider, IServiceProvider serviceProvider)
        {
            var support = new Support(solutionProvider, serviceProvider);
            control.TextChanged += (sender, e) => support.OpenIntellesense(new AutoCompletionFilterInfo(control.Text, AutoCompletionFilterReason.TextChanged));
            control.Leave += (sender, e) => support.Select();
            return support;
        }

        private sealed class Support : IAutoCompletionSupport
        {
            private readonly IAutoCompletionSolutionProvider m_Provider;
            private readonly IServiceProvider m_ServiceProvider;
            private bool m_Filtered;

            public Support(IAutoCompletionSolutionProvider provider, IServiceProvider serviceProvider)
            {
                m_Provider = provider;
                m_ServiceProvider = serviceProvider;
            }

            public void OpenIntellesense(AutoCompletionFilterInfo filterInfo)
            {
                m_Provider.SetFilter(filterInfo);
                m_Filtered = true;
            }

            /// <summary>Hands the preselected solution, else the only one, to the selected-solution service.</summary>
            public void Select()
            {
                if (!m_Filtered || m_Provider.Count == 0)
                    return;
                m_Filtered = false;
                int index = (m_Provider as IPreselectAutoCompletionSolution)?.Index ?? -1;
                if (index < 0 && m_Provider.Count == 1)
                    index = 0;
                var target = m_ServiceProvider?.GetService(typeof(IAutoCompletionSelectedSolution)) as IAutoCompletionSelectedSolution
                    ?? m_ServiceProvider as IAutoCompletionSelectedSolution;
                if (index >= 0 && target != null)
                    target.SetSolution(m_Provider[index]);
            }
        }
    }
}
