using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Diagnostics;
using Siemens.Automation.Basics.FormattedText.Model;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.FrameApplication;
using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.SafetyDiagnostics
{
    internal class ChecksumsCtl : UserControlBase
    {
        private const string m_ParamR9601 = "v_p009601";
        private const string m_ParamR9781_0 = "v_r009781_0000";
        private const string m_ParamR9781_1 = "v_r009781_0001";
        private const string m_ParamR9798 = "v_r009798";
        private const string m_ParamR9898 = "v_r009898";
        private bool m_IsOnline;
        private System.Windows.Forms.Timer m_ChecksumTimer;
        private Label m_SafetyNotEnabledLabel;
        private Label m_FunctionLabel;
        private Label m_HardwareLabel;
        private Label m_Channel1Label;
        private Label m_Channel2Label;
        private GroupBox m_TotalGroupBox;
        private GroupBox m_BasicFunctionGroupBox;
        private TextBox m_FunctionTextBox;
        private TextBox m_HardwareTextBox;
        private TextBox m_Channel1TextBox;
        private TextBox m_Channel2TextBox;
        protected IDictionary<string, string> m_PreviousChecksumValue = new Dictionary<string, string>();


        public ChecksumsCtl()
            : base()
        {

            // Layout is suspended around the DPI scaling setup and InitializeComponent, so
            // positions are applied in one pass.
            this.SuspendLayout();

            // Handles DPI change event, scale needs to be adjusted when using Font of this UserControl and its children controls
            DpiAwarenessHelper.ApplyAutoScaleMode(this);
            // Handles DPI change event, related methods should also be revised when using contents rendered in coordinate system
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);

            InitializeComponent();
            this.ResumeLayout();
        }

        /// <summary>
        /// Function to initialize the controls
        /// </summary>
        protected override void InitializeControls()
        {
            m_IsOnline = ConfigFacade.IsOnline;
            // Baselines start fresh on every initialization, so values from an earlier session
            // never suppress or trigger a refresh.
            m_PreviousChecksumValue.Clear();
            IVariableVariant variant = ConfigFacade.DomainVariantFactory.GetVariable(m_ParamR9601) as IVariableVariant;
            ConfigFacade.SynchronizeVariant(variant);

            // Only a bit-enumerated variant is handled. For any other type, or a null variant,
            // neither the group boxes nor the not-enabled message are shown.
            if (variant is IBitEnumeratedVariant enumVariant)
            {
                // Bit 0 decides whether safety is enabled. Only then are the checksums built and
                // polled.
                if ((bool)((BitEnumeratedItem)enumVariant[0]).Value)
                {
                    CreateGroupBoxControlForParameter(m_ParamR9781_0);
                    CreateGroupBoxControlForParameter(m_ParamR9781_1);
                    CreateGroupBoxControlForParameter(m_ParamR9798);
                    CreateGroupBoxControlForParameter(m_ParamR9898);
                    // Called after the text boxes exist, so the first tick already has baselines
                    // to compare against.
                    InitializeTimer();
                }
                else
                {
                    Controls.Add(m_SafetyNotEnabledLabel);
                }
            }
        }

        /// <summary>
        /// Method to be invoked when the active editor visibility changes
        /// </summary>
        /// <param name="sender">
        /// Sender object
        /// </param>
        /// <param name="e">
        /// Data the events delivers 
        /// </param>
        protected override void ActiveEditor_VisibleChanged(object sender, EventArgs e)
        {
            IEditorFrame iEditorFrame = (IEditorFrame)sender;
            if (iEditorFrame.Visible)
            {
                // The timer is null when offline or when safety is not enabled, so the
                // null-conditional calls are needed here.
                m_ChecksumTimer?.Start();
            }
            if (!iEditorFrame.Visible)
            {
                m_ChecksumTimer?.Stop();
            }
        }

        /// <summary>
        /// Initialize the timer if not initialized
        /// </summary>
        private void InitializeTimer()
        {
            // The timer is created at most once and only while online. An offline panel never
            // polls.
            if (ConfigFacade.IsOnline && m_ChecksumTimer == null)
            {
                m_ChecksumTimer = new System.Windows.Forms.Timer();
                m_ChecksumTimer.Tick += new EventHandler(RefreshUiTimerCallback);
                // 10000 ms gives the ten-second polling period.
                m_ChecksumTimer.Interval = 10000;
                m_ChecksumTimer.Enabled = true;
            }
        }

        private void DisposeTimer()
        {
            if(m_ChecksumTimer != null)
            {
                m_ChecksumTimer.Tick -= RefreshUiTimerCallback;
                // The tick handler is detached and the timer stopped before disposal, so no tick
                // reaches a disposed control.
                m_ChecksumTimer.Enabled = false;
                m_ChecksumTimer.Dispose();
                m_ChecksumTimer = null;
            }
        }

        /// <summary>
        /// Callback to update the UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>       
        private void RefreshUiTimerCallback(object sender, EventArgs e)
        {
           
            // Short-circuit OR: reading stops at the first changed symbol, and the refresh below
            // rereads all four parameters anyway, which also stores their new baselines.
            if (CheckIfValueChanged(m_ParamR9781_0)
                || CheckIfValueChanged(m_ParamR9781_1)
                || CheckIfValueChanged(m_ParamR9798)
                || CheckIfValueChanged(m_ParamR9898))
            {
                InitiateRefreshOperation();
            }

        }

        /// <summary>
        /// Operation to process timer refresh
        /// </summary>
        private void InitiateRefreshOperation()
        {
            // Clearing only detaches the labels and text boxes. The same instances are added back
            // below, so tooltips and positions come from the same objects each time.
            m_TotalGroupBox.Controls.Clear();
            m_BasicFunctionGroupBox.Controls.Clear();
            CreateGroupBoxControlForParameter(m_ParamR9781_0);
            CreateGroupBoxControlForParameter(m_ParamR9781_1);
            CreateGroupBoxControlForParameter(m_ParamR9798);
            CreateGroupBoxControlForParameter(m_ParamR9898);
            // Refresh forces an immediate repaint rather than waiting for the next paint message
            // after the timer tick.
            m_TotalGroupBox.Refresh();
            m_BasicFunctionGroupBox.Refresh();
        }

        /// <summary>
        /// Check if the value read is different from the display value
        /// </summary>
        /// <param name="param">
        /// Requested symbol
        /// </param>
        /// <returns>
        /// true if value changed else false
        /// </returns>
        [SuppressMessage("Maintainability", "CA1510:Use ArgumentNullException throw helper")]
        private bool CheckIfValueChanged(string param)
        {
            object readvalue = ConfigFacade.AccessOnlineSymbolData.ReadSymbolValue(param);
            if (readvalue == null)
            {
                return false;
            }
            // A parameter with no stored baseline never counts as changed. Baselines are written
            // only when its text box is built, so a parameter that was never shown can't trigger a
            // refresh.
            if (!m_PreviousChecksumValue.ContainsKey(param))
            {
                return false;
            }
            
            // Comparison is on the raw value text, not the hex text shown, so it must match the
            // format StoreParamValueForRefresh writes.
            return m_PreviousChecksumValue[param] != (readvalue.ToString());
        }
        
        /// <summary>
        /// This method will create groupbox control for given parameter
        /// </summary>
        /// <param name="parameter">
        /// Parameter name
        /// </param>
        [SuppressMessage("Maintainability", "CA1510:Use ArgumentNullException throw helper")]
        private void CreateGroupBoxControlForParameter(string parameter)
        {
            // SynchronizeVariant runs before the null check, so it receives null when the lookup
            // or the cast fails.
            IVariableVariant variableVariant = ConfigFacade.DomainVariantFactory.GetVariable(parameter) as IVariableVariant;
            ConfigFacade.SynchronizeVariant(variableVariant);
            if (variableVariant != null)
            {
                IVariableVariant variant = variableVariant as IVariableVariant;
                TipInfo tipInfo = GetTipInfo(variant.Help);
                CreateTextBoxControl(variant, tipInfo);
            }
        }

        /// <summary>
        /// This method creates and adds TextBox control within Groupbox according to the given parameter.
        /// </summary>
        /// <param name="variant">
        /// Variable variant
        /// </param>
        /// <param name="tipInfo">
        /// tipInfo
        /// </param>
        private void CreateTextBoxControl(IVariableVariant variant, TipInfo tipInfo)
        {
            
            string label;
            string bitValue = GetValueInHex(variant);     
            // Storing here makes every rebuild also update the baseline used by
            // CheckIfValueChanged.
            StoreParamValueForRefresh(variant);
            ToolTipInfo toolTipInfo = GetToolTipInfo(variant, tipInfo);
            // The switch must list the same four constants that are passed in. Any other name
            // returns without adding a control, but its baseline is still stored above.
            switch (variant.Name)
            {
                case m_ParamR9781_0:
                    label = new MultiLanguageString(EVTALIO.UI.Resources.Resources.Text_FunctionLabel).ToString();
                    AddTextBoxControl(m_TotalGroupBox, m_FunctionLabel, m_FunctionTextBox, label, bitValue, toolTipInfo, m_IsOnline);
                    break;
                case m_ParamR9781_1:
                    label = new MultiLanguageString(EVTALIO.UI.Resources.Resources.Text_HardwareLabel).ToString();
                    AddTextBoxControl(m_TotalGroupBox, m_HardwareLabel, m_HardwareTextBox, label, bitValue, toolTipInfo, m_IsOnline);
                    break;
                case m_ParamR9798:
                    label = new MultiLanguageString(EVTALIO.UI.Resources.Resources.Text_Channel1Label).ToString();
                    AddTextBoxControl(m_BasicFunctionGroupBox, m_Channel1Label, m_Channel1TextBox, label, bitValue, toolTipInfo, m_IsOnline);
                    break;
                case m_ParamR9898:
                    label = new MultiLanguageString(EVTALIO.UI.Resources.Resources.Text_Channel2Label).ToString();
                    AddTextBoxControl(m_BasicFunctionGroupBox, m_Channel2Label, m_Channel2TextBox, label, bitValue, toolTipInfo, m_IsOnline);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Store previous value for refresh
        /// </summary>
        /// <param name="variant"> IVariable
        /// </param>
        private void StoreParamValueForRefresh(IVariableVariant variant)
        {
            if (variant == null) {
                return;
            }
            // The entry is added on first sight and overwritten when the text differs, so each
            // parameter keeps exactly one baseline.
            if (!m_PreviousChecksumValue.ContainsKey(variant.Name))
            {               
                m_PreviousChecksumValue.Add(variant.Name, variant.Value.ToString());
            }
            else
            {
                if (m_PreviousChecksumValue[variant.Name] != null && m_PreviousChecksumValue[variant.Name] != variant.Value.ToString())
                {
                    m_PreviousChecksumValue[variant.Name] = variant.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Function to get the Hexadecimal value from given variant
        /// </summary>
        /// <param name="variant">
        /// Variable variant
        /// </param>
        /// <returns>
        /// Hexadecimal value string 
        /// </returns>
        private string GetValueInHex(IVariableVariant variant)
        {          
            // The value text must parse as an unsigned 32-bit integer. A negative or non-numeric
            // value throws here. For example, 305419896 gives "0X12345678", uppercase, with no
            // padding.
            var bitValue = uint.Parse(variant.Value.ToString());            
            string hexValueInText = string.Format("0X{0:X}", bitValue);
            return hexValueInText;
        }

        /// <summary>
        /// This method will add textbox control within groupbox
        /// </summary>
        /// <param name="groupBox">
        /// Group box
        /// </param>
        /// <param name="label">
        /// uielement label
        /// </param>
        /// <param name="textbox">
        /// uielement textbox
        /// </param>
        /// <param name="labeltext">
        /// text string 
        /// </param>
        /// <param name="bitValue">
        /// Bit value string
        /// </param>
        /// <param name="toolTipInfo">
        /// Tool tip info
        /// </param>
        private void AddTextBoxControl(GroupBox groupBox, Label label, TextBox textbox, string labeltext, string bitValue, ToolTipInfo toolTipInfo, bool isOnline)
        {
            // The tooltip is attached on every rebuild, including after a refresh.
            toolTipInfo.AutoConnect(textbox);
            label.Text = labeltext;
            textbox.Text = bitValue;
            // m_IsOnline is captured in InitializeControls, so the colour reflects the state at
            // that time, not at each refresh.
            if (isOnline)
            {
                textbox.BackColor = Theme.Color.GridCellOnlineReadonly;
            }     
            this.SuspendLayout();

            // Handles DPI change event, related methods should also be revised when using contents rendered in coordinate system
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            // Handles DPI change event, scale needs to be adjusted when using Font of this UserControl and its children controls
            DpiAwarenessHelper.ApplyAutoScaleMode(this);

            // A control has only one parent, so repeated calls re-place the same label, text box
            // and group box instead of adding copies.
            groupBox.Controls.Add(label);
            groupBox.Controls.Add(textbox);
            this.Controls.Add(groupBox);
            // Layout is resumed without an immediate pass. The explicit Refresh calls after a
            // rebuild redraw the boxes.
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Function to get the ToolTipInfo class variable
        /// </summary>
        /// <param name="variant">
        /// Variable variant
        /// </param>
        /// <param name="tipInfo">
        /// TipInfo object
        /// </param>
        /// <returns>
        /// ToolTipInfo variable
        /// </returns>
        private ToolTipInfo GetToolTipInfo(IVariableVariant variant, TipInfo tipInfo)
        {
            return (new ToolTipInfo(new MultiLanguageString(GetBitDescription(variant)), tipInfo));
        }

        /// <summary>
        /// Function to Get the Bit description string
        /// </summary>
        /// <param name="variant">
        /// Variable variant
        /// </param>
        /// <returns>
        /// Description string
        /// </returns>
        private static string GetBitDescription(IVariableVariant variant)
        {
            string text = variant.Label;
            // Everything from the first '[' onward is dropped, unless '[' is the first character
            // (idx 0), in which case the label is kept whole. "Checksum [0]" becomes "Checksum ",
            // and the result is ParameterNumber, a space, then that text.
            int idx = text.IndexOf('[');
            if (idx > 0)
            {
                text = text.Substring(0, idx);
            }

            string displayText = variant.ParameterNumber + " " + text;
            return displayText;
        }

        /// <summary>
        /// This method gets the tip information
        /// </summary>
        /// <param name="helptext">
        /// Help text
        /// </param>
        /// <returns>
        /// TipInfo
        /// </returns>
        private TipInfo GetTipInfo(string helptext)
        {
            // The help text is escaped and placed inside a single paragraph of the cascading
            // tooltip XML before it is parsed.
            string content = string.Format("<?xml version=\"1.0\" encoding=\"utf-16\"?><CascadingTooltip><body><p>{0}</p></body></CascadingTooltip>", System.Security.SecurityElement.Escape(helptext));
            CascadingToolTip ctip = content.CreateFromXml<CascadingToolTip>();
            return TipInfoFactory.CreateTipInfo(ctip);
        }

        /// <summary>
        /// Clean up resources
        /// </summary>
        /// <param name="disposing">
        /// Indicate whether managed object should be disposed
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);         
            // The timer is released after the base class disposes, and DisposeTimer tolerates a
            // timer that was never created.
            DisposeTimer();
        }
        
        /// <summary>
        /// Function to initialize the UI control
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChecksumsCtl));
            this.m_SafetyNotEnabledLabel = new Label();
            this.m_TotalGroupBox = new GroupBox();
            this.m_BasicFunctionGroupBox = new GroupBox();
            this.m_FunctionLabel = new Label();
            this.m_FunctionTextBox = new TextBox();
            this.m_HardwareLabel = new Label();
            this.m_HardwareTextBox = new TextBox();
            this.m_Channel1Label = new Label();
            this.m_Channel1TextBox = new TextBox();
            this.m_Channel2Label = new Label();
            this.m_Channel2TextBox = new TextBox();
            this.SuspendLayout();
          
            // Safety not enabled label. 
            this.m_SafetyNotEnabledLabel.LabelLines = LabelLine.Multiple;
            this.m_SafetyNotEnabledLabel.Location = new System.Drawing.Point(20, 50);
            this.m_SafetyNotEnabledLabel.Name = "SafetyNotEnabledLabel";
            this.m_SafetyNotEnabledLabel.SchemaType = SchemaType.None;
            this.m_SafetyNotEnabledLabel.Size = new System.Drawing.Size(300, 20);
            this.m_SafetyNotEnabledLabel.Style = LabelStyle.Standard;
            this.m_SafetyNotEnabledLabel.TabIndex = 1;
            this.m_SafetyNotEnabledLabel.Text = new MultiLanguageString("Text_SafetyNotEnabledMsg", typeof(EVTALIO.UI.Resources.Resources)).ToString();

            // Group box controls 
            this.m_TotalGroupBox.Location = new System.Drawing.Point(5, 5);
            this.m_TotalGroupBox.Name = "TotalGroupBox";
            this.m_TotalGroupBox.Size = new System.Drawing.Size(650, 65);
            this.m_TotalGroupBox.TabIndex = 1;
            this.m_TotalGroupBox.Text = EVTALIO.UI.Resources.Resources.Label_ChecksumsTotal;
            this.m_TotalGroupBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;

            this.m_BasicFunctionGroupBox.Location = new System.Drawing.Point(5, 75);
            this.m_BasicFunctionGroupBox.Name = "TotalGroupBox";
            this.m_BasicFunctionGroupBox.Size = new System.Drawing.Size(650, 65);
            this.m_BasicFunctionGroupBox.TabIndex = 2;
            this.m_BasicFunctionGroupBox.Text = EVTALIO.UI.Resources.Resources.Label_ChecksumsBasicFn;
            this.m_BasicFunctionGroupBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;

            //Function groupbox Label 
            this.m_FunctionLabel.Location = new System.Drawing.Point(162, 10);
            this.m_FunctionLabel.Size = new System.Drawing.Size(100, 20);

            //Function groupbox text
            this.m_FunctionTextBox.Location = new System.Drawing.Point(162, 30);
            this.m_FunctionTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_FunctionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_FunctionTextBox.ReadOnly = true;

            //Hardware groupbox Label 
            this.m_HardwareLabel.Location = new System.Drawing.Point(325, 10);
            this.m_HardwareLabel.Size = new System.Drawing.Size(100, 20);

            //Hardware groupbox text
            this.m_HardwareTextBox.Location = new System.Drawing.Point(325, 30);
            this.m_HardwareTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_HardwareTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_HardwareTextBox.ReadOnly = true;

            //Channel 1 label
            this.m_Channel1Label.Location = new System.Drawing.Point(162, 10);
            this.m_Channel1Label.Size = new System.Drawing.Size(100, 20);

            //Channel 1 TextBox
            this.m_Channel1TextBox.Location = new System.Drawing.Point(162, 30);
            this.m_Channel1TextBox.Size = new System.Drawing.Size(100, 20);
            this.m_Channel1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_Channel1TextBox.ReadOnly = true;

            //Channel 2 label
            this.m_Channel2Label.Location = new System.Drawing.Point(325, 10);
            this.m_Channel2Label.Size = new System.Drawing.Size(100, 20);

            //Channel 2 TextBox
            this.m_Channel2TextBox.Location = new System.Drawing.Point(325, 30);
            this.m_Channel2TextBox.Size = new System.Drawing.Size(100, 20);
            this.m_Channel2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_Channel2TextBox.ReadOnly = true;

            this.Name = nameof(ChecksumsCtl);
            this.ResumeLayout(true);
        }
    }
}
