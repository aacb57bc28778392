/*
 * Supplies tooltips for parameter grid cells through event broker subscriptions made in
 * Initialize, which also stores the tip info provider passed as init data. For a row backed by a
 * domain variant container, the plain label is set. When the variant has help text, a
 * CascadingTooltip XML string is also built: text before the first "<a" is shortened and escaped,
 * the link part is kept verbatim, and a default/min/max line is placed ahead of the link or
 * appended. The tip info provider resolves that XML, which is then deserialized and turned into
 * fixed formatted tip info. Link clicks go to the same provider's help viewer, so Initialize must
 * run before any event arrives.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FormattedText.Model;
using Siemens.Automation.OnlineHelp;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using System;
using System.Linq;
using System.Text;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Services
{
    internal class GridToolTipProvider : IToolTipService
    {
        private readonly IGenericServiceProvider m_ServiceProvider;
        private ITipInfoProvider m_TipInfoProvider;
        private bool m_Disposed;

        public GridToolTipProvider(IGenericServiceProvider serviceProvider)
        {
            m_ServiceProvider = serviceProvider;
        }

        void IViewService.Initialize(object initData)
        {
            // The cast throws if the init data is not an ITipInfoProvider, and the stored provider
            // is disposed by this class.
            m_TipInfoProvider = (ITipInfoProvider)initData;
            var eventBroker = m_ServiceProvider.GetService<IEventBroker>();
            eventBroker.Subscribe<IEventMessage>(EventTypeName.GridToolTipInfoRequested, EventSourceId.ParameterGrid).Exec(OnGridBodyToolTipInfoRequested);
            eventBroker.Subscribe<IEventMessage>(EventTypeName.GridToolTipLinkClicked, EventSourceId.ParameterGrid).Exec(OnGridBodyToolTipLinkClicked);
        }

        private void OnGridBodyToolTipLinkClicked(IEventMessage msg)
        {
            var linkClickedEventArgs = (LinkClickedEventArgs)msg.EventArgs;
            // Whether the tooltip hides depends on the result that the help viewer call returns.
            linkClickedEventArgs.Hide = m_TipInfoProvider.ShowLinkInHelpViewer(linkClickedEventArgs.LinkText);
        }

        private void OnGridBodyToolTipInfoRequested(IEventMessage msg)
        {
            var infoEventArgs = (GridToolTipInfoEventArgs)msg.EventArgs;

            // Cells whose row identifier is not a container leave the event args untouched.
            if (!(infoEventArgs.Cell.RowIdentifier is IDomainVariantContainer variantContainer))
            {
                return;
            }

            // The label is set even when there is no help, so such rows get only the plain
            // tooltip.
            infoEventArgs.ToolTipText = (MultiLanguageString)variantContainer.DomainVariant.Label;

            if (variantContainer.DomainVariant.Help == null)
            {
                return;
            }

            m_TipInfoProvider.Resolve(GetToolTipText(variantContainer), null, out var resolvedText, out _);
            var content = XmlSerializableExtensions.CreateFromXml<CascadingToolTip>(resolvedText);
            infoEventArgs.FixedFormattedTipInfo = TipInfoFactory.CreateTipInfo(content);
        }

        private string GetToolTipText(IDomainVariantContainer domainVariantContainer)
        {
            var variant = domainVariantContainer.DomainVariant;

            var originalHelpText = variant.Help;
            // Only the first "<a" splits the text. Everything from it onward stays unescaped so
            // the link markup survives, while the text before it is shortened and escaped.
            var indexA = originalHelpText.IndexOf("<a", StringComparison.InvariantCulture);
            var builder = new StringBuilder();
            if (indexA >= 0)
            {
                var textToModifySubstring = originalHelpText.Substring(0, indexA);
                var shortHelpText = ShortenHelpText(textToModifySubstring);
                var replacedSpecialCharsHelpText = ReplaceSpecialCharacters(shortHelpText);
                builder.Append(replacedSpecialCharsHelpText);
                builder.Append(originalHelpText.Substring(indexA, originalHelpText.Length - indexA));
            }
            else
            {
                builder.Append(ReplaceSpecialCharacters(originalHelpText));
            }

            // The search is repeated because shortening and escaping change the prefix length, and
            // escaping turns any earlier "<" into "&lt;", so the hit is the preserved link.
            indexA = builder.ToString().IndexOf("<a", StringComparison.InvariantCulture);
            var valuesRangeInfo = string.Empty;
            if (variant is IVariableVariant variableVariant)
            {
                var defaultValue = variableVariant.DefaultValue;
                // A boolean default is shown as "1" or "0", for example "True" becomes "1". Other
                // variant kinds leave the range text empty.
                if (bool.TryParse(defaultValue?.ToString(), out bool b))
                {
                    defaultValue = b ? "1" : "0";
                }
                valuesRangeInfo = string.Format(Resources.Resources.HelpInfos, defaultValue, variableVariant.MinValue, variableVariant.MaxValue);
            }

            // A positive index means text precedes the link. The range line then gets a trailing
            // CRLF, and a CRLF before it unless the preceding character is already '\n'. For
            // example, "Limit<a…" becomes "Limit\r\n{range}\r\n<a…".
            if (indexA > 0)
            {
                valuesRangeInfo += "\r\n";
                if (builder[indexA - 1] != '\n')
                {
                    builder = builder.Insert(indexA, "\r\n");
                    // Adding 2 skips past the CRLF that was just inserted.
                    builder = builder.Insert(indexA + 2, valuesRangeInfo);
                }
                else
                {
                    builder = builder.Insert(indexA, valuesRangeInfo);
                }
            }
            else if (originalHelpText.Contains("<a"))
            {
                builder = builder.Insert(0, "\r\n");
                builder = builder.Insert(0, valuesRangeInfo);
            }
            else
            {
                // With no link, the range line is appended on its own line, and an empty builder
                // gets no leading break.
                if (builder.Length > 0 && builder[builder.Length - 1] != '\n')
                {
                    builder.Append("\r\n");
                }
                builder.Append(valuesRangeInfo);
            }

            return string.Format("<?xml version=\"1.0\" encoding=\"utf-16\"?><CascadingTooltip><body><p>{0}</p></body></CascadingTooltip>", builder);
        }

        /// <summary>
        /// Text of 350 characters or fewer is returned unchanged. Longer text is scanned back from
        /// index 349 to 299 for a sentence end: '?', '!' or '。', or a '.' followed by a space or
        /// '\r'. If none is found, clause separators and then spaces are tried, and " ..." is
        /// appended to the cut text.
        /// </summary>
        private string ShortenHelpText(string helpText)
        {
            var delimiters = new[] { '.', ',', '!', '?', ':', ';', ' ', '。', '、' };
            var flag = false;
            const int minCharsPerTooltip = 299;
            const int maxCharsPerTooltip = 349;
            var position = maxCharsPerTooltip;
            var ePosition = maxCharsPerTooltip;
            if (helpText.Length <= 350)
            {
                return helpText;
            }

            while (!flag && position >= minCharsPerTooltip)
            {
                if (delimiters.Where(o => o.Equals('?') || o.Equals('!') || o.Equals('。')).Contains(helpText[position]))
                {
                    ePosition = position;
                    flag = true;
                }
                else if (delimiters.Where(o => o.Equals('.')).Contains(helpText[position]))
                {
                    // Reading index position + 1 is in range because this point is only reached
                    // when the text is longer than 350 characters.
                    if (helpText[position + 1].Equals(' ') || helpText[position + 1].Equals('\r'))
                    {
                        ePosition = position;
                        flag = true;
                    }
                }
                position--;
            }

            ShortenBasedOnWordSeparators(helpText, delimiters, ref flag, ref ePosition);
            // The character at ePosition is dropped by the cut. For example, a period at 320 keeps
            // characters 0 to 319 plus " ...". If no break is found, ePosition stays 349.
            return ePosition == maxCharsPerTooltip ? helpText.Substring(0, maxCharsPerTooltip) + " ..." : helpText.Substring(0, ePosition) + " ...";
        }

        /// <summary>
        /// Does nothing once flag is already set. It first looks for ',', ';', ':' or '、' between
        /// 349 and 299, then for the last space from 349 down to 0, and reports the hit through the
        /// ref parameters.
        /// </summary>
        private void ShortenBasedOnWordSeparators(string helpText, char[] delimiters, ref bool flag, ref int position)
        {
            const int minCharsPerTooltip = 299;
            const int maxCharsPerTooltip = 349;
            var iPosition = maxCharsPerTooltip;
            while (!flag && iPosition >= minCharsPerTooltip)
            {
                if (delimiters.Where(o => o.Equals(',') || o.Equals(';') || o.Equals(':') || o.Equals('、')).Contains(helpText[iPosition]))
                {
                    position = iPosition;
                    flag = true;
                }
                iPosition--;
            }

            iPosition = maxCharsPerTooltip;
            while (!flag && iPosition >= 0)
            {
                if (delimiters.Where(o => o.Equals(' ')).Contains(helpText[iPosition]))
                {
                    position = iPosition;
                    flag = true;
                }
                iPosition--;
            }
        }

        private string ReplaceSpecialCharacters(string str)
        {
            var stringBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(str))
            {
                stringBuilder.Append(str);
                // The ampersand is replaced first so the entities added by the later replacements
                // are not escaped again. Null or empty input gives "".
                stringBuilder.Replace("&", "&amp;");
                stringBuilder.Replace(">", "&gt;");
                stringBuilder.Replace("<", "&lt;");
                stringBuilder.Replace("\"", "&quot;");
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Guarded by m_Disposed so repeated calls do nothing, and only the managed path disposes
        /// and drops the tip info provider.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (m_Disposed)
            {
                return;
            }

            if (isDisposing)
            {
                m_TipInfoProvider?.Dispose();
                m_TipInfoProvider = null;
            }

            m_Disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
