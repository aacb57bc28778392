// Stand-in for the host framework: resolves help references to tips and shows help links; registered on tool-tip sources.
using System;
using Siemens.Automation.Basics.FormattedText.Model;

namespace Siemens.Automation.OnlineHelp
{
    public interface ITipInfoProvider : IDisposable
    {
        string IdHelpReference { get; }
        void Register(object toolTipSource);
        void Resolve(string text, object context, out string resolvedText, out TipInfo tipInfo);
        bool TryResolve(string helpReference, object context, out TipInfo tipInfo);
        bool ShowLinkInHelpViewer(string linkText);
    }
}
