// Stand-in for the host framework: creates the tip-info provider that resolves help references of tool tips.
using Siemens.Automation.Basics.FormattedText.Model;

namespace Siemens.Automation.OnlineHelp
{
    public static class TipInfoProviderFactory
    {
        public static ITipInfoProvider Create() => new TipInfoProvider();

        /// <summary>The stand-in has no help system: a reference resolves to itself as plain text, and no help viewer opens.</summary>
        private sealed class TipInfoProvider : ITipInfoProvider
        {
            public string IdHelpReference => "HelpReference";
            public void Register(object toolTipSource) { }

            public void Resolve(string text, object context, out string resolvedText, out TipInfo tipInfo)
            {
                resolvedText = text;
                tipInfo = new TipInfo(text);
            }

            public bool TryResolve(string helpReference, object context, out TipInfo tipInfo)
            {
                tipInfo = null;
                return false;
            }

            public bool ShowLinkInHelpViewer(string linkText) => false;
            public void Dispose() { }
        }
    }
}
