/*
 * Provides a WinForms panel that binds up to four drive parameters (p1398, p1511, p1399, p1441) to
 * label and text box rows, plus a button that opens the controller-parameter calculation dialog.
 * Initialize reads feature bits from the config object and the current motor type and control
 * mode, then binds only the rows that apply and hides the others. A 100 ms timer then keeps
 * re-reading the control mode, switching the button text and row visibility. setSpacing shifts the
 * lower rows by 22 pixels whenever the p1511 row is shown or hidden, so the calls that trigger it
 * must alternate.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311;
using System;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls.Grid;
using UIControls = Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    internal class Control_Reg_BasicSetup : MddPropertyBindingManager<ControlRegVars>, ICustomControlInitialize
    {
        #region Private members

        //Label
        private UIControls.Label label_p1398;
        private UIControls.Label label_p1511;
        private UIControls.Label label_p1399;
        private UIControls.Label label_p1441;

        //TextBox
        private UIControls.TextBox textBox_p1511;
        private UIControls.TextBox textBox_p1398;
        private UIControls.TextBox textBox_p1399;
        private UIControls.TextBox textBox_p1441;
        private UIControls.Button regelparam_calc;

        /// <summary>
        /// Feature flags start false and are set only by LoadSupportedFeatureIDs; nothing in this
        /// class clears them again.
        /// </summary>
        private bool Feat_Motor_PMSM = false;
        private bool Feat_Motor_Stepper = false;
        private bool Feat_Motor_MHB_PI = false;
        private bool Feat_OBT = false;
        /// <summary>
        /// Set only when p1511 was bound in Initialize; the timer uses it so that it never shows an
        /// unbound p1511 row.
        /// </summary>
        private bool m_p1511Bound = false;
        /// <summary>
        /// Created and started only when Initialize receives non-null parameters, so it stays null
        /// otherwise.
        /// </summary>
        private System.Windows.Forms.Timer m_progressTimer;

        #endregion

        internal override int HelpId
        {
            get
            {
                return 160004;
            }
        }

        /// <summary>
        /// Each mask tests one bit of the servo feature value, and any nonzero result sets the
        /// matching flag; if the feature is unsupported, all flags stay false.
        /// </summary>
        private void LoadSupportedFeatureIDs()
        {
            if (Utilities.IsFeatureSupported(this.ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS))
            {
                long featureVal = Utilities.GetFeatureValue(this.ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS);
                // Example: a feature value of 1536 (512 + 1024) sets Feat_Motor_PMSM and
                // Feat_Motor_Stepper only.
                if ((featureVal & 512L) > 0)
                {
                    Feat_Motor_PMSM = true;
                }
                if ((featureVal & 1024L) > 0)
                {
                    Feat_Motor_Stepper = true;
                }
                if ((featureVal & 131072L) > 0)
                {
                    Feat_Motor_MHB_PI = true;
                }
                if ((featureVal & 524288L) > 0)
                {
                    Feat_OBT = true;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Control_Reg_BasicSetup"/> class.
        /// </summary>
        /// <param name="factory">The factory.</param>
        internal Control_Reg_BasicSetup(UserControlFactory factory)
            : base(factory)
        {
            // Builds the child controls before calling BaseInit; the parameterless constructor
            // below follows the same order.
            InitializeComponent();
            base.BaseInit();
        }

        internal Control_Reg_BasicSetup()
        {
            InitializeComponent();
            base.BaseInit();
        }

        #region ICustomControlInitialize Members
        /// <summary>
        /// Initializes the specified property container.
        /// </summary>
        /// <param name="propertyContainer">The property container.</param>
        /// <param name="parameters">The parameters.</param>
        void ICustomControlInitialize.Initialize(Automation.Basics.DataBinding.IPropertyContainer propertyContainer, Automation.Basics.NameObjectCollection parameters)
        {
            // Layout is suspended so the many visibility and position changes below are applied
            // together at the ResumeLayout at the end.
            this.SuspendLayout();
            // With null parameters nothing is bound and the timer is not started, but StateChanged
            // and ResumeLayout still run.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);
                // The flags are loaded here because the binding conditions below depend on them.
                LoadSupportedFeatureIDs();

                this.regelparam_calc.Text = new MultiLanguageString("Text_CalcPreSettings", typeof(GaNResources)).ToString();
                IPropertyAdapter propMotorType_Config = getPropertyAdapter("Id_p300_Motor_Type_Config");
                IPropertyAdapter propMode_Config = getPropertyAdapter("Id_p1300_Control_Mode");
                AddMddProperty(ControlRegVars.eId_p1398_Motor_Load_MomentInertia, "Id_p1398_Motor_Load_MomentInertia", label_p1398, textBox_p1398, true);
                // The null checks short-circuit, so a missing adapter makes the second alternative
                // false. Convert.ToInt16 throws if the value cannot be converted to a 16-bit
                // integer.
                if (Feat_OBT || ((propMotorType_Config != null) && (Convert.ToInt16(propMotorType_Config.PropertyValue) == 27) &&
                                 (propMode_Config != null) && (Convert.ToInt16(propMode_Config.PropertyValue) == 100)))
                {
                    AddMddProperty(ControlRegVars.eId_p1399_Viscose_Friction, "Id_p1399_Viscose_Friction", label_p1399, textBox_p1399, true);
                }
                else
                {
                    label_p1399.Visible = false;
                    textBox_p1399.Visible = false;
                }
                AddMddProperty(ControlRegVars.eId_p1441_SpeedContr_ActVal_Filter, "Id_p1441_SpeedContr_ActVal_Filter", label_p1441, textBox_p1441, true);
                IPropertyAdapter propEncoder_Config = getPropertyAdapter("Id_p404_Encoder_Type_Config");
                // Encoder type 0 only hides the p1441 row; the property was already bound just
                // above.
                if ((propEncoder_Config != null) && (Convert.ToInt16(propEncoder_Config.PropertyValue) == 0))	// if No Encoder
                {
                    label_p1441.Visible = false;
                    textBox_p1441.Visible = false;
                }
                // p1511 is bound when both the PMSM and MHB_PI flags are set, or for the same
                // motor type and control mode pair that enables p1399.
                if ((Feat_Motor_PMSM && Feat_Motor_MHB_PI) || ((propMotorType_Config != null) && (Convert.ToInt16(propMotorType_Config.PropertyValue) == 27) &&
                                            (propMode_Config != null) && (Convert.ToInt16(propMode_Config.PropertyValue) == 100)))
                {
                    AddMddProperty(ControlRegVars.eId_p1511_Additional_Torque, "Id_p1511_Additional_Torque", label_p1511, textBox_p1511, true);
                    m_p1511Bound = true;
                }
                else
                {
                    // The argument is the inverse of the label's current visibility. If the label
                    // reads as visible, false is passed and the p1399, p1441 and button rows move
                    // up 22 pixels to close the gap.
                    setSpacing(!label_p1511.Visible);
                    label_p1511.Visible = false;
                    textBox_p1511.Visible = false;
                }

                // A Windows.Forms timer raises Tick on the UI thread, so the handler can change
                // controls directly.
                m_progressTimer = new System.Windows.Forms.Timer();
                m_progressTimer.Interval = (100);
                m_progressTimer.Tick += new System.EventHandler(OnProgressTimedEvent);
                m_progressTimer.Start();

                // The online state of the first MDD binding decides. The click handler is attached
                // only when offline, so online the button stays disabled and has no handler.
                if (!this.PropertyBindingsMDD[0].IsOnline)
                {
                    this.regelparam_calc.Enabled = true;
                    this.regelparam_calc.Click += new EventHandler(regelparam_calc_Click);
                }
                else
                {
                    this.regelparam_calc.Enabled = false;
                }
            }
            this.StateChanged(null, null);
            this.ResumeLayout();
        }

        /// <summary>
        /// Restarts the interval, then re-reads the control mode. Mode 103 hides the p1511, p1398
        /// and p1399 rows and uses the stepper button text. Other modes restore the normal text,
        /// and they re-show rows only when both the PMSM and Stepper flags are set.
        /// </summary>
        private void OnProgressTimedEvent(object sender, System.EventArgs e)
        {
            m_progressTimer.Stop();
            m_progressTimer.Start();

            IPropertyAdapter propMode_Config = Utilities.GetXddPropertyAdapter("Id_p1300_Control_Mode", this.ConfigObject);
            if (propMode_Config != null)
            {
                // If the adapter is missing, the tick changes nothing.
                if (Convert.ToDecimal(propMode_Config.PropertyValue) == 103)
                {
                    this.regelparam_calc.Text = new MultiLanguageString("Text_CalcPreSettingsStepper", typeof(GaNResources)).ToString();
                    // The visibility guard makes the shift happen once per hide; without it, every
                    // 100 ms tick would move the lower rows up another 22 pixels.
                    if (label_p1511.Visible)
                    {
                        setSpacing(!label_p1511.Visible);
                    }
                    label_p1511.Visible = false;
                    textBox_p1511.Visible = false;
                    label_p1398.Visible = false;
                    textBox_p1398.Visible = false;
                    label_p1399.Visible = false;
                    textBox_p1399.Visible = false;
                }
                else
                { 
                    this.regelparam_calc.Text = new MultiLanguageString("Text_CalcPreSettings", typeof(GaNResources)).ToString();
                    if (Feat_Motor_PMSM && Feat_Motor_Stepper)
                    {
                        // This is the counterpart of the hide path. It shifts the rows down only
                        // when p1511 is bound and currently hidden, so repeated ticks do not keep
                        // moving them.
                        if (m_p1511Bound && !label_p1511.Visible)
                        {
                            setSpacing(!label_p1511.Visible);
                        }     
                        label_p1511.Visible = m_p1511Bound;
                        textBox_p1511.Visible = m_p1511Bound;
                        label_p1398.Visible = true;
                        textBox_p1398.Visible = true;
                        // Without OBT the p1399 rows keep whatever visibility they already have.
                        if (Feat_OBT)
                        {
                            label_p1399.Visible = true;
                            textBox_p1399.Visible = true;
                        }
                    }
                }
                this.ResumeLayout();
            }
        }

        #endregion

        #region Public Methodes

        /// <summary>
        /// Removing a new delegate instance works because delegates compare equal by target and
        /// method. The timer may be null if Initialize ran without parameters, hence the check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.regelparam_calc.Click -= new EventHandler(regelparam_calc_Click);
                if (m_progressTimer != null)
                {
                    m_progressTimer.Stop();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private events

        void regelparam_calc_Click(object sender, EventArgs e)
        {
            // The dialog receives this control and false, and the using block disposes it after
            // the modal call returns.
            using (Dialog_Control_Parameter CalcControllerParam_Dlg = new Dialog_Control_Parameter(this, false))
            {
                CalcControllerParam_Dlg.ShowDialog(this.TopLevelControl);
            }
        }
        #endregion

        #region Private methodes

        /// <summary>
        /// Sets spacing for controls based on parameter p1511 enabled.
        /// </summary>
        private void setSpacing(bool p1511_enabled)
        {
            // True moves the p1399, p1441 and button rows down by 22 pixels, and false moves them
            // up. The p1398 and p1511 rows never move. The 22 pixels equal the row pitch used in
            // InitializeComponent, where y grows by 22 per row.
            if (p1511_enabled)
            {
                Point label_p1399_Position = this.label_p1399.Location;
                label_p1399_Position.Y += 22;
                this.label_p1399.Location = label_p1399_Position;
                Point textbox_p1399_Position = this.textBox_p1399.Location;
                textbox_p1399_Position.Y += 22;
                this.textBox_p1399.Location = textbox_p1399_Position;
                Point label_p1441_Position = this.label_p1441.Location;
                label_p1441_Position.Y += 22;
                this.label_p1441.Location = label_p1441_Position;
                Point textbox_p1441_Position = this.textBox_p1441.Location;
                textbox_p1441_Position.Y += 22;
                this.textBox_p1441.Location = textbox_p1441_Position;
                Point regelparam_calc_Position = this.regelparam_calc.Location;
                regelparam_calc_Position.Y += 22;
                this.regelparam_calc.Location = regelparam_calc_Position;
            }
            else
            {
                // Each Location is read into a local Point, adjusted, and then written back. Point
                // is a value type, so changing Location.Y in place would not move the control.
                Point label_p1399_Position = this.label_p1399.Location;
                label_p1399_Position.Y -= 22;
                this.label_p1399.Location = label_p1399_Position;
                Point textbox_p1399_Position = this.textBox_p1399.Location;
                textbox_p1399_Position.Y -= 22;
                this.textBox_p1399.Location = textbox_p1399_Position;
                Point label_p1441_Position = this.label_p1441.Location;
                label_p1441_Position.Y -= 22;
                this.label_p1441.Location = label_p1441_Position;
                Point textbox_p1441_Position = this.textBox_p1441.Location;
                textbox_p1441_Position.Y -= 22;
                this.textBox_p1441.Location = textbox_p1441_Position;
                Point regelparam_calc_Position = this.regelparam_calc.Location;
                regelparam_calc_Position.Y -= 22;
                this.regelparam_calc.Location = regelparam_calc_Position;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer support - do not modify the content of this method with the code editor!
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

            ComponentResourceManager ressources = new ComponentResourceManager(typeof(Control_Reg_BasicSetup));

            //**************
            //	label_p1398
            //**************
            this.label_p1398 = new UIControls.Label();
            UIControls.TextBox textBox_p1398 = new UIControls.TextBox();

            int y = 0;

            InitializeTextBox(textBox_p1398, 180, y += 22, 820, 18);
            InitializeAnchorLabel(label_p1398, textBox_p1398, ContentAlignment.MiddleLeft, 180, 16, 2);
            label_p1398.TextAlign = ContentAlignment.MiddleRight;    
            this.textBox_p1398 = textBox_p1398;

            //**************
            //	label_p1511
            //**************
            this.label_p1511 = new UIControls.Label();
            UIControls.TextBox textBox_p1511 = new UIControls.TextBox();

            InitializeTextBox(textBox_p1511, 180, y += 22, 820, 18);
            InitializeAnchorLabel(label_p1511, textBox_p1511, ContentAlignment.MiddleLeft, 180, 16, 2);
            label_p1511.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_p1511 = textBox_p1511;

            //**************
            //	label_p1399
            //**************
            this.label_p1399 = new UIControls.Label();
            UIControls.TextBox textBox_p1399 = new UIControls.TextBox();

            InitializeTextBox(textBox_p1399, 180, y += 22, 820, 18);
            InitializeAnchorLabel(label_p1399, textBox_p1399, ContentAlignment.MiddleLeft, 180, 16, 2);
            label_p1399.TextAlign = ContentAlignment.MiddleRight;    
            this.textBox_p1399 = textBox_p1399;

            //**************
            //	label_p1441
            //**************
            this.label_p1441 = new UIControls.Label();
            UIControls.TextBox textBox_p1441 = new UIControls.TextBox();

            InitializeTextBox(textBox_p1441, 180, y += 22, 820, 18);
            InitializeAnchorLabel(label_p1441, textBox_p1441, ContentAlignment.MiddleLeft, 180, 16, 2);
            label_p1441.TextAlign = ContentAlignment.MiddleRight;    
            this.textBox_p1441 = textBox_p1441;

            //**************
            //	regelparam_calc
            //**************

            this.regelparam_calc = new UIControls.Button();
            InitializeButton(this.regelparam_calc, 60, 110, new Icon(Icons.ICO_PE_MCSimTODriveAxis, 16, 16).ToBitmap(), 250, 45);
            this.regelparam_calc.TextAlign = ContentAlignment.MiddleCenter;


            this.AutoScaleDimensions = new SizeF(6, 13);
            //
            // Control_Reg_BasicSetup
            //
            this.Controls.Add(this.textBox_p1511);
            this.Controls.Add(this.label_p1511);
            this.Controls.Add(this.textBox_p1398);
            this.Controls.Add(this.label_p1398);
            this.Controls.Add(this.textBox_p1399);
            this.Controls.Add(this.label_p1399);
            this.Controls.Add(this.textBox_p1441);
            this.Controls.Add(this.label_p1441);
            this.Controls.Add(this.regelparam_calc);
            this.Size = new Size(642, 148);
            this.ResumeLayout(false);
            base.PerformLayout();
        }
        #endregion
    }
}
