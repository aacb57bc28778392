/*
 * A dialog asks the user to confirm activating master control and lets them edit a monitoring time
 * taken from a drive symbol. The constructor fills a numeric text box from GetValue, which falls
 * back to 3000 when the symbol has no values or its first value is below 1000. It also attaches
 * Validating, Enter, Leave and KeyDown handlers, which Dispose removes again. Validation passes
 * the entered value, the lower bound 3000 and the symbol's MaxValue to
 * PropertyBinding.GetErrorMessage. A returned message colours the box, shows a rollout tip and
 * disables OK. m_RolloutTipInfo is the shared state: it is non-null exactly while a tip created
 * here is showing, and every handler checks it before creating or hiding one.
 */
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Theming;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonTrace;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
    public class ConfirmMastercontrolDlg : DialogWindow
    {
        /// <summary>
        /// Supplies the initial value, unit, caption name and upper bound; GetValue replaces it
        /// whenever it is given a non-null symbol.
        /// </summary>
        private Symbol m_symbol;
        /// <summary>
        /// Null when no rollout tip is showing; the handlers create a new instance for each tip and
        /// reset the field when they hide it.
        /// </summary>
        private RolloutInfo m_RolloutTipInfo;

        private System.ComponentModel.IContainer components;
        private Siemens.Automation.UI.Controls.TextBox textBoxTime;
        private Siemens.Automation.UI.Controls.Label labelTime;
        private Siemens.Automation.UI.Controls.Label labelWarning;
        private Siemens.Automation.UI.Controls.Label labelWarningDetails;
        private Siemens.Automation.UI.Controls.PictureBox pictureBox1;


        /// <summary>
        /// Returns the text box control itself rather than its value.
        /// </summary>
        internal Siemens.Automation.UI.Controls.TextBox MonitoringTime
        {
            get { return textBoxTime; }
        }

        internal Siemens.Automation.UI.Controls.Label MonitoringTimeCaption
        {
            get { return labelTime; }
        }

               
        /// <summary>
        /// s must not be null: GetValue falls back to m_symbol, which would then be null, and
        /// SymbolDescription is read from it further down.
        /// </summary>
        internal ConfirmMastercontrolDlg(Symbol s)
        {
            m_symbol = s;
            SuspendLayout();

            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            DpiAwarenessHelper.ApplyAutoScaleMode(this);

            InitializeComponent();
            ResumeLayout();

            // workaround for ROS 111345
            textBoxTime.ShowUnitText = true;
           

            labelWarning.MultiLanguageText     = new MultiLanguageString("Text_ActivateControl", typeof(V90Resources));
            labelWarningDetails.MultiLanguageText = new MultiLanguageString("Text_ActivateControlDetails", typeof(V90Resources));
            this.Text = new MultiLanguageString("Text_ActivateMasterControl", typeof(V90Resources)).ToString();

            MonitoringTime.NumericOnly = true;

            // in consequence of ROS 112944 GSDX does no longer support limits
            // Therefore drive specific limits must be used in case of hard coded paramters
            MonitoringTime.Minimum = decimal.MinValue;
            MonitoringTime.Maximum = decimal.MaxValue;
            // For example, a first current value of 500 shows 3000 and a value of 4000 shows 4000.
            MonitoringTime.Value = GetValue(m_symbol);


            MonitoringTime.InputMode = InputMode.Simple;
            MonitoringTime.UnitText = m_symbol.SymbolDescription.Unit;

            string text = new MultiLanguageString("Text_DoubleDot", typeof(V90Resources)).ToString();
            // The caption is the symbol's name followed by the localized separator text.
            MonitoringTimeCaption.Text = m_symbol.SymbolDescription.Name + text;

            MonitoringTime.Validating += new System.ComponentModel.CancelEventHandler(this.Time_Validating);
            MonitoringTime.Enter += new System.EventHandler(this.EditID_Enter);
            MonitoringTime.Leave += new System.EventHandler(this.EditID_Leave);
            MonitoringTime.KeyDown += new KeyEventHandler(this.MonitoringTime_KeyDown);
        }

        /// <summary>
        /// Escape restores the symbol's value in both Value and Text, then reruns validation so any
        /// error colour and tip are cleared and OK is re-enabled. Marking the key as handled stops
        /// further processing of it.
        /// </summary>
        private void MonitoringTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                MonitoringTime.Value = GetValue(m_symbol);
                MonitoringTime.Text = GetValue(m_symbol).ToString();
                Time_Validating(null,  new System.ComponentModel.CancelEventArgs());
                e.Handled = true;
            }
        }

        /// <summary>
        /// CurrentValues, when not null, must hold at least one entry because index 0 is read
        /// without a check. For example, a first value of 999 returns 3000 and a value of 1000
        /// returns 1000.
        /// </summary>
        private int GetValue(Symbol s)
        {
            if (s != null)
            {
                m_symbol = s;
            }

            if (m_symbol.CurrentValues == null || System.Convert.ToInt32(m_symbol.CurrentValues[0]) < 1000)
            {
                return 3000;
            }
            return System.Convert.ToInt32(m_symbol.CurrentValues[0]);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A WParam of 13 is the Enter key code; the dialog validates all children and returns
            // true so the key goes no further while the dialog is visible.
            if (this.Visible && (int)msg.WParam == 13)
            {//pressed enter
                this.ValidateChildren();
                return true; //means we have processed the key
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing handlers through new delegate instances works because delegates with
                // the same target and method compare equal.
                MonitoringTime.Validating -= new System.ComponentModel.CancelEventHandler(this.Time_Validating);
                MonitoringTime.Enter -= new System.EventHandler(this.EditID_Enter);
                MonitoringTime.Leave -= new System.EventHandler(this.EditID_Leave);
                MonitoringTime.KeyDown -= new KeyEventHandler(MonitoringTime_KeyDown);
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void Time_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A tip that is already showing cancels this validation pass; the value is still
            // checked below, which can hide that tip and re-enable OK.
            if (m_RolloutTipInfo != null)
            {
                e.Cancel = true;
            }

            decimal value = System.Convert.ToDecimal(textBoxTime.Value);

            // in consequence of ROS 112944 GSDX does no longer support limits
            // Therefore drive specific limits must be used in case of hard coded paramters
            string error = PropertyBinding.GetErrorMessage(new decimal(3000),
                                                System.Convert.ToDecimal(m_symbol.MaxValue),
                                                value);
            // A non-null message means GetErrorMessage rejected the value against the bounds 3000
            // and the symbol's MaxValue.
            if (error != null)
            {
                textBoxTime.BackColor = ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
                // Any earlier tip is hidden before it is replaced, so only one tip shows at a
                // time.
                if (m_RolloutTipInfo != null)
                {
                    m_RolloutTipInfo.HideRollOutTip();
                }
                m_RolloutTipInfo = new RolloutInfo();
                m_RolloutTipInfo.ErrorText = error;
                m_RolloutTipInfo.ErrorState = ErrorState.Error;
                m_RolloutTipInfo.RolloutWidth = 200;
                m_RolloutTipInfo.ShowRollOutTip(textBoxTime);
                e.Cancel = true;
                // OK stays disabled until a later validation pass accepts the value.
                OkButton.Enabled = false;
            }
            else
            {
                textBoxTime.BackColor = ThemeManager.Instance.GetTheme().Color.White;
                textBoxTime.ForeColor = ThemeManager.Instance.GetTheme().Color.Font;
                OkButton.Enabled = true;

                // Resetting the field lets the next Enter or failed validation show a fresh tip.
                if (m_RolloutTipInfo != null)
                {
                    m_RolloutTipInfo.HideRollOutTip();
                    m_RolloutTipInfo = null;
                }
            }
        }

        /// <summary>
        /// Only shows a tip for a rejected value when none is already showing; unlike
        /// Time_Validating, it leaves the colours and the OK button unchanged.
        /// </summary>
        private void EditID_Enter(object sender, System.EventArgs e)
        {
            if (m_RolloutTipInfo != null)
            {
                return;
            }

            decimal value = System.Convert.ToDecimal(textBoxTime.Value);

            // in consequence of ROS 112944 GSDX does no longer support limits
            // Therefore drive specific limits must be used in case of hard coded paramters
            string error = PropertyBinding.GetErrorMessage(System.Convert.ToDecimal(3000),
                                                System.Convert.ToDecimal(m_symbol.MaxValue),
                                                value);

            if (error != null)
            {
                m_RolloutTipInfo = new RolloutInfo();
                m_RolloutTipInfo.ErrorText = error;
                m_RolloutTipInfo.ErrorState = ErrorState.Error;
                m_RolloutTipInfo.RolloutWidth = 200;
                m_RolloutTipInfo.ShowRollOutTip(textBoxTime);
            }
        }

        /// <summary>
        /// The tip is hidden and the field cleared before ValidateChildren runs, so Time_Validating
        /// does not cancel at its start and shows a new tip only if the value is still rejected.
        /// </summary>
        private void EditID_Leave(object sender, System.EventArgs e)
        {
            if (m_RolloutTipInfo != null)
            {
                m_RolloutTipInfo.HideRollOutTip();
                m_RolloutTipInfo = null;
            }
            ValidateChildren();
        }

        /// <summary>
        /// Lays out a 48-pixel warning icon, a bold warning label, a detail label, and the time
        /// caption and box below them. Setting MinimumSize and MaximumSize to the initial Size
        /// fixes the dialog's size. The label texts stay empty here and are filled by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.ConfirmMastercontrolDlg));
            this.textBoxTime = new Siemens.Automation.UI.Controls.TextBox();
            this.labelTime = new Siemens.Automation.UI.Controls.Label();
            this.labelWarning = new Siemens.Automation.UI.Controls.Label();
            this.labelWarningDetails = new Siemens.Automation.UI.Controls.Label();
            this.pictureBox1 = new Siemens.Automation.UI.Controls.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxTime
            // 
            this.textBoxTime.Location = new System.Drawing.Point(273, 286);
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.AccessibleName = "_SymbolTextBox";
            this.textBoxTime.Size = new System.Drawing.Size(100, 18);
            this.textBoxTime.TabIndex = 12;
            this.textBoxTime.NumericOnly = true;
            this.textBoxTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxTime.ShouldValidateValue = true;
            this.textBoxTime.Text = "";
            // 
            // labelTime
            // 
            this.labelTime.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.labelTime.Location = new System.Drawing.Point(72, 286);
            this.labelTime.Size = new System.Drawing.Size(187, 18);
            this.labelTime.TabIndex = 11;
            this.labelTime.Name = "labelTime";
            this.labelTime.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Schema4;
            this.labelTime.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.labelTime.Text = "";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWarning
            // 
            this.labelWarning.Location = new System.Drawing.Point(72, 12);
            this.labelWarning.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.labelWarning.Size = new System.Drawing.Size(430, 48);
            this.labelWarning.TabIndex = 14;
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Schema4;
            this.labelWarning.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.labelWarning.Text = "";
            this.labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelWarning.Font = new System.Drawing.Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(14f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);

            // 
            // labelWarningDetails
            // 
            this.labelWarningDetails.Location = new System.Drawing.Point(72, 72);
            this.labelWarningDetails.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.labelWarningDetails.Size = new System.Drawing.Size(430, 180);
            this.labelWarningDetails.TabIndex = 14;
            this.labelWarningDetails.Name = "labelWarning";
            this.labelWarningDetails.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Schema4;
            this.labelWarningDetails.Style = Siemens.Automation.UI.Controls.LabelStyle.Standard;
            this.labelWarningDetails.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelWarningDetails.Font = new System.Drawing.Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(12f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.ControlToolTipSupport = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.ICO_PE_InfoWarning;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = true;
            // 
            // ConfirmMastercontrolDlg
            // 
            this.AutoSize = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(502, 402);
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;
            this.HelpButton = true;
            this.MinimizeBox = false;
            this.Name = "ConfirmMastercontrolDlg";
            this.Text = "ConfirmMastercontrolDlg";
            this.ShowAcknowledgeArea = true;
            this.TopMost = true;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.labelWarningDetails);
            this.Controls.Add(this.textBoxTime);
            this.Controls.Add(this.labelTime);
            this.HelpButton = true;
            this.MinimizeBox = false;
            this.Name = "ConfirmMastercontrolDlg";
            AccessibleName = "PEMessageBox";
            this.ShowAcknowledgeArea = true;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
     }
}
