// Stand-in for the host framework: creates the provider that resolves help references into tool tip contents.
using Siemens.Automation.Basics.FormattedText.Model;

namespace Siemens.Automation.OnlineHelp
{
    public static partial class TipInfoProviderFactory
    {
        public static ITipInfoProvider Create() => new HelpTipInfoProvider();

        /// <summary>The help of the stand-in is its help references themselves: a reference resolves to a tip showing it.</summary>
        private sealed class HelpTipInfoProvider : ITipInfoProvider
        {
            public string IdHelpReference => "help:";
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

            public bool ShowLinkInHelpViewer(string linkText) => false;
            public void Dispose() { }
        }
    }
}
