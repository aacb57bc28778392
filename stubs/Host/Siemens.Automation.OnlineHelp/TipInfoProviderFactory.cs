// Stand-in for the host framework: creates the tip-info provider of the online help.
using System;
using Siemens.Automation.Basics.FormattedText.Model;

namespace Siemens.Automation.OnlineHelp
{
    public static class TipInfoProviderFactory
    {
        public static ITipInfoProvider Create() => new TipInfoProvider();

        /// <summary>Resolves help references to tips with the reference as text; opening a help link prints it.</summary>
        private sealed class TipInfoProvider : ITipInfoProvider
        {
            public string IdHelpReference => "help://";

            public void Register(object toolTipSource) { }

            public void Resolve(string text, object context, out string resolvedText, out TipInfo tipInfo)
            {
                resolvedText = text;
                tipInfo = new TipInfo(text);
            }

            public bool TryResolve(string helpReference, object context, out TipInfo tipInfo)
            {
                tipInfo = string.IsNullOrEmpty(helpReference) ? null : new TipInfo(helpReference);
                return tipInfo != null;
            }

            public bool ShowLinkInHelpViewer(string linkText)
            {
                Console.WriteLine("[help] " + linkText);
                return true;
            }

            public void Dispose() { }
        }
    }
}
