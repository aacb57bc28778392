/*
 * Wraps three drive parameters, read through ConfigFacade, for a backup/restore page. P802 and
 * P803 fill and take values from a text box and a combo box, and P804 starts a data transfer and
 * then reports its outcome. One shared instance is reached through Instance, and ConfigFacade must
 * be assigned before any other member is used. Each parameter is looked up once and cached until
 * DisposeLoadDataParam clears the cache. A typical sequence fills the controls, writes user edits
 * through the Set methods, calls InitiateDataTransfer, then MessageBoxHandling for the result
 * texts, and InvokeValueChangeEvent to report whether a setter changed a value.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FormattedText.Model;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.BackupRestore;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters;
using System;
using System.Threading;
using Convert = System.Convert;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.BackupRestore
{
    class LoadDataSupport : ILoadDataSupport
    {
        private const string m_ParamP802 = "v_p000802";
        private const string m_ParamP803 = "v_p000803";
        private const string m_ParamP804 = "v_p000804";
        /// <summary>
        /// The same constant serves as the 100 ms polling delay in InitiateDataTransfer and as the
        /// upper bound checked in ValidateP802ValueRange.
        /// </summary>
        private const int m_Sleep_Timer = 100;
        IVariableVariant m_P802;
        IVariableVariant m_P803;
        IVariableVariant m_P804;
        /// <summary>
        /// Becomes true only when a Set method writes a differing value and SetVariant reports
        /// success; InvokeValueChangeEvent checks it before raising ValueChanged.
        /// </summary>
        internal bool m_IsValueChanged;
        /// <summary>
        /// Holds the last value passed to InitiateDataTransfer, stored even when the write fails;
        /// IsDataTransferToDrive reads it to pick the transfer direction.
        /// </summary>
        internal object m_SetValueOfP408;
        
        /// <summary>
        /// Lazy creates the single instance on the first read of Instance, and its default mode
        /// makes that creation thread-safe.
        /// </summary>
        private static readonly Lazy<LoadDataSupport> s_LazyBackupRestoreSupport = new Lazy<LoadDataSupport>(() =>
        {
            return new LoadDataSupport();
        });

        public IConfigServiceFacade ConfigFacade { get; set; }

        protected bool IsOnline
        {
            get { return ConfigFacade.IsOnline; }
        }
        public event EventHandler<EventArgs> ValueChanged;
        private IVariableVariant P802
        {
            get
            {
                // Looked up on first use and then cached; if the factory result is not an
                // IVariableVariant, the field stays null and the next access repeats the lookup.
                return m_P802 ?? (m_P802 = ConfigFacade.DomainVariantFactory.GetVariable(m_ParamP802) as IVariableVariant);
            }
        }
        private IVariableVariant P803
        {
            get
            {
                return m_P803 ?? (m_P803 = ConfigFacade.DomainVariantFactory.GetVariable(m_ParamP803) as IVariableVariant);
            }
        }
        /// <summary>
        /// The setter lets code in this assembly supply the variant directly, which skips the
        /// lookup in the getter.
        /// </summary>
        internal IVariableVariant P804
        {
            set
            {
                m_P804 = value;
            }
            private get
            {
                return m_P804 ?? (m_P804 = ConfigFacade.DomainVariantFactory.GetVariable(m_ParamP804) as IVariableVariant);
            }
        }

        private LoadDataSupport()
        {
        }
        public static LoadDataSupport Instance
        {
            get { return s_LazyBackupRestoreSupport.Value; }
        }
        /// <summary>
        /// Synchronizes P803 and walks its enumerated items in order. A label is added only if the
        /// combo box lacks it, so repeated calls do not duplicate entries. When online, the item
        /// whose value string equals the current value becomes the shown text; offline, the text is
        /// left as it was.
        /// </summary>
        public void FillDeviceDataTransferOptionsToControl(ComboBox comboboxControl)
        {
            ConfigFacade.SynchronizeVariant(P803);
            string currentValue = P803.Value.ToString();
            IEnumeratedVariant enumeratedVariant = P803 as IEnumeratedVariant;

            if (enumeratedVariant != null)
            {
                // i holds the item count and j is the running index.
                for (int i = enumeratedVariant.Children.Count, j = 0; j < i; j++)
                {
                    EnumeratedItem item = (EnumeratedItem)enumeratedVariant[j];
                    if (!comboboxControl.Items.Contains(item.Label))
                    {
                        comboboxControl.Items.Add(item.Label);
                    }
                    if (IsOnline && currentValue == item.Value.ToString())
                    {
                        comboboxControl.Text = item.Label;
                    }
                }
            }
            GetToolTipInfo(P803, comboboxControl);
        }
        /// <summary>
        /// When offline, the text box keeps its current text, but the tooltip is still attached.
        /// </summary>
        public void FillMemoryCardDataTransferOptionsToControl(TextBox textBoxControl)
        {
            ConfigFacade.SynchronizeVariant(P802);
            if (IsOnline) textBoxControl.Text = P802.Value.ToString();
            GetToolTipInfo(P802, textBoxControl);
        }
        /// <summary>
        /// The comparison is on strings, so newValue "5" against a current value of 5 counts as
        /// equal and nothing is written. SetVariant is reached only when they differ, and the flag
        /// is set only if that write succeeds.
        /// </summary>
        public void SetP802WithTextBoxTextChange(object newValue)
        {
            ConfigFacade.SynchronizeVariant(P802);
            if (newValue?.ToString() != P802.Value.ToString()
                && ConfigFacade.SetVariant(P802, newValue))
            {
                m_IsValueChanged = true;
            }
        }
        /// <summary>
        /// The index is used directly as the enumerated item position, matching the order in which
        /// FillDeviceDataTransferOptionsToControl adds labels; if P803 is not enumerated, nothing
        /// happens.
        /// </summary>
        public void SetP803WithComboboxSelection(int index)
        {
            ConfigFacade.SynchronizeVariant(P803);
            IEnumeratedVariant enumeratedVariant = P803 as IEnumeratedVariant;

            if (enumeratedVariant == null) return;
            EnumeratedItem item = (EnumeratedItem)enumeratedVariant[index];

            var setValue = item.Value;
            if (setValue?.ToString() != P803.Value.ToString()
                && ConfigFacade.SetVariant(P803, setValue))
            {
                m_IsValueChanged = true;
            }
        }
        /// <summary>
        /// Writes the transfer value to P804 and returns at once if the write fails. Otherwise it
        /// polls up to four rounds (i = 0 to 3), each sleeping 100 ms and resynchronizing P804. It
        /// stops early once the value converts to 0, so it blocks the calling thread for about 400
        /// ms at most.
        /// </summary>
        public void InitiateDataTransfer(object setValue)
        {
            bool result = ConfigFacade.SetVariant(P804, setValue);
            m_SetValueOfP408 = setValue;
            
            if (!result) return;
            for (var i = 0; i <= 3; i++)
            {
                Thread.Sleep(m_Sleep_Timer);
                ConfigFacade.SynchronizeVariant(P804);
                object toCheckValue = P804.Value;

                // A null value skips the check and polling continues; Convert.ToInt16 gives a
                // numeric comparison whatever boxed type the variant returns.
                if (toCheckValue != null && Convert.ToInt16(toCheckValue) == 0) break;
            }
        }
        public void InvokeValueChangeEvent()
        {
            if (m_IsValueChanged)
            {
                ValueChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// True only when the last transfer value's text is "1"; null or any other value means the
        /// other direction.
        /// </summary>
        internal bool IsDataTransferToDrive
        {
            get
            {
                return m_SetValueOfP408 != null && m_SetValueOfP408.ToString() == "1";
            }
        }

        /// <summary>
        /// Both ref arguments must be non-null, and both are then overwritten: the text is emptied
        /// and the caption follows the transfer direction. P804 is resynchronized. "0" yields the
        /// success core text, plus an extra message when the transfer went to the drive and P803
        /// reads "0". P803 is read as last synchronized, not refreshed here. Any other P804 value
        /// goes to ErrorMessageHandling.
        /// </summary>
        public string MessageBoxHandling(ref string messageText, ref string messageBoxCaption)
        {
            if (messageText == null) throw new ArgumentNullException("messageText");
            if (messageBoxCaption == null) throw new ArgumentNullException("messageBoxCaption");

            messageText = string.Empty;
            messageBoxCaption = IsDataTransferToDrive
                ? new MultiLanguageString(Resources.Resources.MessageBox_MCard_To_Drive_Caption).ToString()
                : new MultiLanguageString(Resources.Resources.MessageBox_Drive_To_MCard_Caption).ToString();

            ConfigFacade.SynchronizeVariant(P804);
            string messageBoxResult;
            if (P804.Value.ToString() == "0")
            {
                messageBoxResult = new MultiLanguageString(Resources.Resources.MessageBox_MCard_To_Drive_CoreText).ToString();
                if (IsDataTransferToDrive && P803.Value.ToString() == "0")
                {
                    messageText = new MultiLanguageString(Resources.Resources.MessageBox_MCard_To_Drive_MessageText).ToString();
                }
            }
            else
            {
                messageBoxResult = ErrorMessageHandling();
            }
            return messageBoxResult;
        }   
        /// <summary>
        /// Empty text returns an empty string. Otherwise the text is parsed as a short: negative
        /// gives the under-limit text, 0 to 100 gives an empty string, and 150 gives the
        /// above-limit text. Text that is not a whole number in the short range makes
        /// Convert.ToInt16 throw.
        /// </summary>
        public string ValidateP802ValueRange(TextBox textBoxControl)
        {
            if (textBoxControl.Text == string.Empty)
            {
                return string.Empty;
            }
            string toolTipText = string.Empty;
            short textBoxValue = Convert.ToInt16(textBoxControl.Text);
            if (textBoxValue < 0)
            {
                toolTipText = new MultiLanguageString(Resources.Resources.RolloutTipInfo_TextBox_UnderLimit).ToString();
                return toolTipText;
            }
            if (textBoxValue <= m_Sleep_Timer)
            {
                return toolTipText;
            }
            toolTipText = new MultiLanguageString(Resources.Resources.RolloutTipInfo_TextBox_AboveLimit).ToString();
            return toolTipText;
        }
        /// <summary>
        /// Clearing the cached variants makes the next property access look each one up again
        /// through ConfigFacade.
        /// </summary>
        public void DisposeLoadDataParam()
        {
            m_P802 = null;
            m_P803 = null;
            m_P804 = null;
        }

        /// <summary>
        /// Builds a CascadingTooltip XML document whose body is the variant's help text as one
        /// paragraph; a null Help gives an empty paragraph. The tooltip is titled with the
        /// variant's label, and AutoConnect attaches it to the control.
        /// </summary>
        private void GetToolTipInfo(IDomainVariant variant, System.Windows.Forms.Control control)
        {
            // The variant's help text is placed into the tooltip XML escaped.
            CascadingToolTip cascadingToolTip =
                    ("<?xml version=\"1.0\" encoding=\"utf-16\"?>" +
                     "<CascadingTooltip>" +
                     "<body>" +
                     $"<p>{System.Security.SecurityElement.Escape(variant.Help?.ToString())}</p>" +
                     "</body>" +
                     "</CascadingTooltip>").CreateFromXml<CascadingToolTip>();

            TipInfo tipInfo = TipInfoFactory.CreateTipInfo(cascadingToolTip);
            ToolTipInfo toolTipInfo = new ToolTipInfo(new MultiLanguageString(variant.Label), tipInfo);
            toolTipInfo.AutoConnect(control);
        }
        /// <summary>
        /// Reads P804 as last synchronized by the caller. Exactly four codes map to resource texts;
        /// any other value throws NotSupportedException carrying that value as its message.
        /// </summary>
        private string ErrorMessageHandling()
        {
            string messageBoxResult;
            switch (P804.Value.ToString())
            {
                case "1001":
                    messageBoxResult =
                        new MultiLanguageString(
                            Resources.Resources.MessageBox_MCard_To_Drive_CoreText_Error_1001).ToString();
                    break;
                case "1002":
                    messageBoxResult =
                        new MultiLanguageString(
                            Resources.Resources.MessageBox_Drive_To_MCard_CoreText_Error_1002).ToString();
                    break;
                case "1003":
                    messageBoxResult =
                        new MultiLanguageString(
                            Resources.Resources.MessageBox_MCard_To_Drive_CoreText_Error_1003).ToString();
                    break;
                case "1100":
                    messageBoxResult =
                        new MultiLanguageString(
                            Resources.Resources.MessageBox_MCard_To_Drive_CoreText_Error_1100).ToString();
                    break;
                default:
                    throw new NotSupportedException(P804.Value.ToString());
            }
            return messageBoxResult;
        }
    }
}
