/*
 * Computes proposed speed and current controller gains from motor, gear and encoder data in an
 * offline configuration object, shows them read-only, and writes them back when the user confirms.
 * The constructor resolves that object, reads the control mode and motor type, lays out the
 * dialog, seeds two 0 to 100 % tuning values and runs a first calculation. Each slider release
 * copies its value into the paired text box and calls calcParams, which re-reads all inputs and
 * stores the result in CalculatedCtrlResult. The confirm handler writes that stored result,
 * opening a transaction only when none is running. Commissioning mode and control mode decide
 * which groups are visible and which attributes are written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Siemens.Automation.UI.Controls;

using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Automation.CommonServices.Transactions;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Automation.Basics.DataBinding;
using System.Globalization;

using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using Button = Siemens.Automation.UI.Controls.Button;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxButtons = Siemens.Automation.UI.Controls.MessageBoxButtons;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;


namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    /// <summary>
    /// Dialog zum Vorschlagen von adaptierten Parametern.
    /// </summary>
    public class Dialog_Control_Parameter : DialogWindow
    {
        #region Private members
        /// <summary>
        /// Designer container, created at the start of InitializeComponent.
        /// </summary>
        private IContainer components = null;

        const double TACT = 16000.0;
        /// <summary>
        /// Set once in the constructor and never replaced. Every attribute lookup casts it to
        /// IConfigObject, so that cast must succeed or the lookup throws InvalidCastException. The
        /// confirm handler also takes its CoreObject.Persistence to manage the transaction.
        /// </summary>
        private IConfigBase offlineConfigObject = null;


        /// <summary>
        /// Three stacked groups, each 720 by 150. box_tuning holds the two sliders and their
        /// percentage boxes. box_rotation_speed holds the p1460 and p1462 results. flow_controller
        /// holds the four p17xx results. InitializeComponent and the constructor hide or move them
        /// by mode.
        /// </summary>
        private GroupBox box_rotation_speed;
        private GroupBox box_tuning;
        private GroupBox flow_controller;

        /// <summary>
        /// The two percentage text boxes are set read-only in InitializeComponent, so the sliders
        /// are the only way to change them. calcParams reads the percentages from these text boxes,
        /// which makes them the link between slider and calculation.
        /// </summary>
        private Label title_p1371;
        private Label title_p1372;
        private TextBox edit_p1371;
        private TextBox edit_p1372;
        private Slider slider_p1371;
        private Slider slider_p1372;
        private Label label_slider1372_l;
        private Label label_slider1372_r;
        private Label label_slider1371_l;
        private Label label_slider1371_r;


        /// <summary>
        /// All six result boxes are read-only and are filled only by calcParams. Their text is for
        /// display; the confirm handler writes CalculatedCtrlResult, not the box contents.
        /// </summary>
        private Label label_p1715;
        private TextBox textBox_p1715;
        private Label label_p1717;
        private TextBox textBox_p1717;
        private Label label_p1735;
        private TextBox textBox_p1735;
        private Label label_p1736;
        private TextBox textBox_p1736;
        private Label label_p1460;
        private TextBox textBox_p1460;
        private Label label_p1462;
        private TextBox textBox_p1462;

        /// <summary>
        /// Both Click handlers are attached near the end of the constructor and detached again in
        /// Dispose.
        /// </summary>
        private Button TransmitButton;
        private Button AbortButton;
        /// <summary>
        /// Fixed at construction. It selects the layout in InitializeComponent, the load inertia
        /// attribute read in calcParams and the set of attributes written on confirmation.
        /// </summary>
        private bool m_IsCommissioning = false;

        /// <summary>
        /// Overwritten in the constructor from Id_p1300_Control_Mode when that property exists,
        /// then passed to the calculation on every calcParams call.
        /// </summary>
        private RegControlMode m_CurRegCtrlMode = RegControlMode.RCM_SpeedReg_Cascading;
        /// <summary>
        /// Overwritten in the constructor from Id_p300_Motor_Type_Config when that property exists,
        /// and passed to the calculation together with the control mode.
        /// </summary>
        private MotorType      m_MotorType =  MotorType.eMotorType_PMSM;

        /// <summary>
        /// the Method used to calculate the Register values
        /// </summary>
        ControlParameterCalculation CurrentCtrlCalc = new ControlParameterCalculation();
        /// <summary>
        /// The Result set used in the Algorithm
        /// </summary>
        CtrlCalcParams CurCtrlParams;
        /// <summary>
        /// This contains the result of the calculation
        /// </summary>
        private CtrlAllRegParams CalculatedCtrlResult = new CtrlAllRegParams();
        #endregion Private members


        #region Public members
        /// <summary>
        /// The order of steps matters: the configuration object, then mode and motor type, then
        /// InitializeComponent, then texts, tuning values, the first calculation, button wiring and
        /// finally mode-specific hiding. The parent's ConfigObject must be an IConfigObject whose
        /// AttributeAccess is also an IConfigObject, or the casts throw InvalidCastException.
        /// </summary>
        internal Dialog_Control_Parameter(UserControlBase parent, bool a_IsCommissioning = false) : base()
        {
            this.m_IsCommissioning = a_IsCommissioning;
            // The offline config object is resolved from the parent's core object. Every attribute
            // read and write in this dialog goes through it, so it must be valid before anything
            // else runs.
            IConfigBase configObj = ((IConfigObject)((IConfigObject)parent.ConfigObject).AttributeAccess).ConfigObject;

            // configObj only serves to reach EvvazaBasicsFacade; the object actually used
            // afterwards is the one the facade returns for the parent's core object.
            ICoreObject core = parent.ConfigObject.CoreObject;
            offlineConfigObject = configObj.EvvazaBasicsFacade.GetConfigObject(core);

            // Convert.ToDecimal takes numeric values or numeric strings; a value that cannot be
            // converted throws and construction fails. Because the comparison is on decimal, a
            // stored 103.0 also selects constant-current mode, while 102 or 103.5 keep cascading.
            IPropertyAdapter prop = Utilities.GetXddPropertyAdapter("Id_p1300_Control_Mode", offlineConfigObject);
            if (prop != null)
            {
                // Only the value 103 selects the constant-current mode. Any other value, including
                // one that cannot be matched, keeps cascaded speed control. If the property is
                // missing, the field keeps its initial RCM_SpeedReg_Cascading.
                if (Convert.ToDecimal(prop.PropertyValue) == 103)
                {
                    this.m_CurRegCtrlMode = RegControlMode.RCM_Controlled_I_const;
                }
                else
                {
                    this.m_CurRegCtrlMode = RegControlMode.RCM_SpeedReg_Cascading;
                }
            }
            
            // The same adapter variable is reused for the second lookup; its null check protects
            // against a missing motor type property only.
            prop = Utilities.GetXddPropertyAdapter("Id_p300_Motor_Type_Config", offlineConfigObject);
            if (prop != null)
            {
                // Convert.ToUInt16 throws OverflowException for negative values or values above
                // 65535. For example, 70000 aborts construction instead of becoming
                // eMotorType_Unknown.
                ushort motTypeWd = Convert.ToUInt16(prop.PropertyValue);
                // Only the three PMSM variants are passed on to the calculation. Every other motor
                // type code becomes eMotorType_Unknown. If the property is missing, the default
                // eMotorType_PMSM stays.
                if(((MotorType)motTypeWd == MotorType.eMotorType_PMSM) ||
                   ((MotorType)motTypeWd == MotorType.eMotorType_I_PMSM_lumpedValues) ||
                   ((MotorType)motTypeWd == MotorType.eMotorType_I_PMSM_decoupledValues))
                {
                    this.m_MotorType = (MotorType)motTypeWd;
                }
                else this.m_MotorType = MotorType.eMotorType_Unknown;
            }

            // InitializeComponent reads m_IsCommissioning and m_CurRegCtrlMode to choose the
            // layout and window size, so both must be set before this call. Moving it above the
            // property reads would always lay the dialog out for the default cascaded speed mode.
            InitializeComponent();

            // Window, group, slider end, result label and button texts come from localized
            // resources. The two slider titles are set further down, next to their text boxes.
            this.Text = new MultiLanguageString(GaNResources.Text_CalcControlParams, typeof(GaNResources)).ToString();
            box_tuning.Text           = new MultiLanguageString(GaNResources.Text_AutoCalcControl,    typeof(GaNResources)).ToString();
            box_rotation_speed.Text   = new MultiLanguageString(GaNResources.Text_SpeedCcontrol,  typeof(GaNResources)).ToString();
            flow_controller.Text      = new MultiLanguageString(GaNResources.Text_CurrentControl,    typeof(GaNResources)).ToString();

            label_slider1372_l.Text = new MultiLanguageString(GaNResources.Text_Low,    typeof(GaNResources)).ToString();
            label_slider1372_r.Text = new MultiLanguageString(GaNResources.Text_High, typeof(GaNResources)).ToString();
            
            label_slider1371_l.Text = new MultiLanguageString(GaNResources.Text_Slow, typeof(GaNResources)).ToString();
            label_slider1371_r.Text = new MultiLanguageString(GaNResources.Text_Quick, typeof(GaNResources)).ToString();
            
            // These labels are set here with their own texts; in constant-current mode the p1715
            // and p1717 labels are overwritten later. This assignment must therefore stay before
            // that block.
            label_p1715.Text = new MultiLanguageString(GaNResources.Text_p1715, typeof(GaNResources)).ToString();
            label_p1717.Text = new MultiLanguageString(GaNResources.Text_p1717, typeof(GaNResources)).ToString();
            label_p1735.Text = new MultiLanguageString(GaNResources.Text_p1735, typeof(GaNResources)).ToString();
            label_p1736.Text = new MultiLanguageString(GaNResources.Text_p1736, typeof(GaNResources)).ToString();
            label_p1460.Text = new MultiLanguageString(GaNResources.Text_p1460, typeof(GaNResources)).ToString();
            label_p1462.Text = new MultiLanguageString(GaNResources.Text_p1462, typeof(GaNResources)).ToString();
            TransmitButton.Text = new MultiLanguageString(GaNResources.Text_Use, typeof(GaNResources)).ToString();
            AbortButton.Text = new MultiLanguageString(GaNResources.Text_Cancel, typeof(GaNResources)).ToString();

            // Range 0 to 100 is defined on the text box and copied to the slider below, so
            // changing these limits here changes both controls.
            this.edit_p1371.InputMode = InputMode.Int;
            this.edit_p1371.Maximum = 100;
            this.edit_p1371.Minimum = 0;
            // The stored p1371 value seeds the text box. The slider below copies its range and
            // position from the text box, so the text box has to be filled first.
            ICompositeAttribute Id_p1371_Regulation_behaviour_ConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p1371_Regulation_behavior", new AttributeAccessCode(), null);
            this.title_p1371.Text = new MultiLanguageString(GaNResources.Text_p1371, typeof(GaNResources)).ToString();
            // Convert.ToDecimal without a culture follows the current culture, while calcParams
            // parses the other attributes with the invariant culture. The attribute must exist,
            // since its Value is read directly.
            this.edit_p1371.Value = Convert.ToDecimal(Id_p1371_Regulation_behaviour_ConfigAttribute.Value);
            
            this.edit_p1372.InputMode = InputMode.Int;
            this.edit_p1372.Maximum = 100;
            this.edit_p1372.Minimum = 0;
            ICompositeAttribute Id_p1372_Regulation_behaviour_ConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p1372_Load_fluctuation", new AttributeAccessCode(), null);
            this.title_p1372.Text = new MultiLanguageString(GaNResources.Text_p1372, typeof(GaNResources)).ToString();
            // Same seeding as p1371: range first, then title, then the stored value.
            this.edit_p1372.Value = Convert.ToDecimal(Id_p1372_Regulation_behaviour_ConfigAttribute.Value);
            
            // The sliders take Minimum, Maximum and Value from the text boxes, 0 to 100 %. This
            // keeps slider and text box in the same range from the start.
            slider_p1371.Maximum = Convert.ToInt32(edit_p1371.Maximum);
            slider_p1371.Minimum = Convert.ToInt32(edit_p1371.Minimum);
            // Convert.ToInt32 on a decimal rounds to the nearest integer, halves to even. For
            // example, 42.5 places the slider at 42 and 43.5 at 44.
            slider_p1371.Value   = Convert.ToInt32(edit_p1371.Value);

            slider_p1372.Maximum = Convert.ToInt32(edit_p1372.Maximum);
            slider_p1372.Minimum = Convert.ToInt32(edit_p1372.Minimum);
            slider_p1372.Value = Convert.ToInt32(edit_p1372.Value);
            
            // The recalculation is hooked to KeyUp and MouseUp, not to value changes. The gains
            // are recomputed once when the user releases the slider, not on every intermediate
            // step while dragging.
            this.slider_p1371.KeyUp   += new System.Windows.Forms.KeyEventHandler(this.slider_p1371_Update);
            // One handler method serves both KeyEventHandler and MouseEventHandler, because it
            // takes the base EventArgs and delegate parameter contravariance allows the binding.
            this.slider_p1371.MouseUp += new System.Windows.Forms.MouseEventHandler(this.slider_p1371_Update);
            this.slider_p1372.KeyUp   += new System.Windows.Forms.KeyEventHandler(this.slider_p1372_Update);
            this.slider_p1372.MouseUp += new System.Windows.Forms.MouseEventHandler(this.slider_p1372_Update);
            // Run one calculation before the dialog is shown, so the result boxes and
            // CalculatedCtrlResult already hold values if the user confirms without touching a
            // slider.
            calcParams();
            // Wired only after the first calcParams call, so CalculatedCtrlResult is already
            // filled when either button can fire.
            AbortButton.Click += new EventHandler(this.AbortButton_Click);
            TransmitButton.Click += new EventHandler(this.TransmitButton_Click);

            // In constant-current mode only the current controller group stays meaningful. The
            // tuning sliders, the speed group and the d-axis fields are hidden.
            if (m_CurRegCtrlMode == RegControlMode.RCM_Controlled_I_const)
            {
                // InitializeComponent has already moved flow_controller to the top and fitted the
                // window for this mode; hiding the other groups here completes that layout.
                box_tuning.Visible = false;
                box_rotation_speed.Visible = false;
                label_p1735.Visible = false;
                textBox_p1735.Visible = false;
                label_p1736.Visible = false;
                textBox_p1736.Visible = false;

                // In that mode the two remaining q-axis fields are relabelled with the p1460 and
                // p1462 texts. They still show P1715 and P1717 from the calculation.
                label_p1715.Text = new MultiLanguageString(GaNResources.Text_p1460, typeof(GaNResources)).ToString();
                label_p1717.Text = new MultiLanguageString(GaNResources.Text_p1462, typeof(GaNResources)).ToString();
            }
            return;
        }

        /// <summary>
        /// Runs on key release and mouse release, also when the value did not change, and then
        /// repeats the full calculation.
        /// </summary>
        private void slider_p1372_Update(object sender, EventArgs e)
        {
            // Copy the slider into the text box first, because calcParams reads the percentages
            // from the text boxes, not from the sliders.
            edit_p1372.Value = slider_p1372.Value;
            // calcParams re-reads every configuration attribute on each call, so the result always
            // reflects the stored inputs at the time of the release.
            calcParams();
            return;
        }

        private void slider_p1371_Update(object sender, EventArgs e)
        {
            // Same order as the p1372 handler: text box first, then recalculation.
            edit_p1371.Value = slider_p1371.Value;
            calcParams();
            return;
        }

        /// <summary>
        /// Rebuilds the full input set from the offline configuration on every call, then runs the
        /// calculation and refreshes all six result boxes. Values are parsed with the invariant
        /// culture, so a comma decimal separator in the stored string would not be read as
        /// intended.
        /// </summary>
        private void calcParams()
        {
            // These two properties are also the source of the p1371 and p1372 values written on
            // confirmation. The written percentages are therefore those of the last calculation.
            // The 0 to 100 range keeps Convert.ToUInt32 from overflowing.
            CurrentCtrlCalc.ControlDynamic = Convert.ToUInt32(edit_p1371.Value);   // In %
            CurrentCtrlCalc.LoadFactor     = Convert.ToUInt32(edit_p1372.Value);   // In %

            // Mode and motor type do not change after construction, but are handed to the
            // calculation again on every call before DoCalculation.
            CurrentCtrlCalc.SetRegCtrlMode(m_CurRegCtrlMode);
            CurrentCtrlCalc.SetMotorType(m_MotorType);
            ICompositeAttribute paramConfigAttribute = null;

            // Every attribute read below except p409 must exist, because its Value is read without
            // a check. A missing one throws NullReferenceException out of calcParams, and so out
            // of the constructor or the slider handler.
            paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p341_Motor_Rotor_Inertia_Moment", new AttributeAccessCode(), null);
            // Inertias are divided by 10000 before going into the fields named kgm2. For example,
            // a stored 25 becomes 0.0025.
            CurCtrlParams.SpeedParams.P341_Rotor_Inertia_Moment_kgm2 = double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture)/10000;

            paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p1441_SpeedContr_ActVal_Filter", new AttributeAccessCode(), null);
            // The filter time and the inductances are divided by 1000. For example, a stored 2
            // becomes 0.002.
            CurCtrlParams.SpeedParams.P1441_ActVal_Filter= double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture) / 1000;

            // Resistances and rated torque are passed unscaled, unlike the inertias, the filter
            // time and the inductances.
            paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p352_Motor_Cable_LineResist", new AttributeAccessCode(), null);
            CurCtrlParams.CurrentParams.P352_Motor_Cable_resist = double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture);

            paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p353_Motor_FrontSwitch_Inductance", new AttributeAccessCode(), null);
            CurCtrlParams.CurrentParams.P353_Motor_Inductance = double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture) / 1000;

            paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p372_Motor_Port_Resistor", new AttributeAccessCode(), null);
            CurCtrlParams.CurrentParams.P372_Motor_Resistor = double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture);

            paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p377_Motor_Port_Inductance_Q", new AttributeAccessCode(), null);
            // The q-axis value comes from the attribute ending in _Q and the d-axis value from the
            // one ending in _D; both are divided by 1000.
            CurCtrlParams.CurrentParams.P376_Motor_Inductance_q = double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture) / 1000;

            paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p377_Motor_Port_Inductance_D", new AttributeAccessCode(), null);
            CurCtrlParams.CurrentParams.P377_Motor_Inductance_d = double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture) / 1000;


            paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p312_Motor_Rated_Torque", new AttributeAccessCode(), null);
            // Rated torque is taken as stored, with no division.
            CurCtrlParams.SpeedParams.P312_RatedMotorTorque = double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture);

            if (m_IsCommissioning == false)
            {
                // The load inertia comes from the _IBN attribute when commissioning, and from the
                // regular attribute otherwise. This matches the _IBN targets written on
                // confirmation.
                paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p1398_Motor_Load_MomentInertia", new AttributeAccessCode(), null);
            }// see Script PCTools_WriteDriveParametrizationIBN
            else paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p1398_Motor_Load_MomentInertia_IBN", new AttributeAccessCode(), null);

            // Same divisor as the rotor inertia: a stored 150 becomes 0.015.
            CurCtrlParams.SpeedParams.P1398_Motor_MomentInertia_kgm2 = double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture)/10000;
            
            paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p2725_gear_inertia", new AttributeAccessCode(), null);
            // The gear inertia is scaled like the other two inertias.
            CurCtrlParams.SpeedParams.P2725_Gear_Inertia_kgm2 = double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture)/10000;

            // The encoder type decides where counts per revolution comes from. Absolute encoders
            // use the singleturn bit count; every other type uses p409, or 400 when p409 is
            // absent.
            paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p404_Encoder_Type_Config", new AttributeAccessCode(), null);

            // int.Parse uses the current culture and needs an integer string here; a value such as
            // 1.0 throws FormatException.
            if (int.Parse(paramConfigAttribute.Value) == Convert.ToInt32(EncoderType.eEncType_AbsEnc))
            {
                paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p423_Singleturn_Resolution", new AttributeAccessCode(), null);
                // For an absolute encoder the stored value is a bit count, and counts per
                // revolution is 2 raised to it. For example, 20 bits gives 1048576.
                CurCtrlParams.SpeedParams.Counts_Per_Revolution = (Math.Pow(2,double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture)));
            }
            else
            {
                // Id_p409_Encoder_CountsPerRevolution is unfortunately not implemented by the XDD
                paramConfigAttribute = ((IConfigObject)offlineConfigObject).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p409_Encoder_CountsPerRevolution", new AttributeAccessCode(), null);
                // When the attribute is absent, a fixed 400 counts per revolution is used, so the
                // calculation still gets a nonzero resolution.
                if(paramConfigAttribute == null)
                {
                    CurCtrlParams.SpeedParams.Counts_Per_Revolution = 400;
                }
                else
                {
                    // Taken as stored, with no scaling. For example, a stored 2048 is used as 2048
                    // counts.
                    CurCtrlParams.SpeedParams.Counts_Per_Revolution = double.Parse(paramConfigAttribute.Value, CultureInfo.InvariantCulture);
                }
            }

            // The result is kept in CalculatedCtrlResult. Confirming writes exactly these last
            // computed values, not the text shown in the boxes.
            this.CalculatedCtrlResult = CurrentCtrlCalc.DoCalculation(CurCtrlParams);

            // Convert.ToString on a double follows the current culture, so the shown decimal
            // separator can differ from the invariant one used for parsing.
            this.textBox_p1460.Text = Convert.ToString(CalculatedCtrlResult.SpeedRegResult.P1460_PropGain);
            this.textBox_p1462.Text = Convert.ToString(CalculatedCtrlResult.SpeedRegResult.P1462_AdjustTime_ms);

            this.textBox_p1715.Text = Convert.ToString(CalculatedCtrlResult.CurrentRegResult.P1715_PropGain_q);
            this.textBox_p1717.Text = Convert.ToString(CalculatedCtrlResult.CurrentRegResult.P1717_AdjustTime_q);

            this.textBox_p1735.Text = Convert.ToString(CalculatedCtrlResult.CurrentRegResult.P1735_PropGain_d);
            this.textBox_p1736.Text = Convert.ToString(CalculatedCtrlResult.CurrentRegResult.P1736_AdjustTime_d);
            return;
        }

        /// <summary>
        /// The user is asked once more. The writes happen only on OK, and the dialog closes either
        /// way.
        /// </summary>
        void TransmitButton_Click(object sender, EventArgs e)
        {
            MessageBoxArguments ArgumentsAreYouSure = new MessageBoxArguments();
            ArgumentsAreYouSure.MessageBoxCaption = new MultiLanguageString(GaNResources.Text_Control_Param_Commit, typeof(GaNResources)).ToString();
            ArgumentsAreYouSure.MessageBoxButtons = MessageBoxButtons.OKCancel;
            ArgumentsAreYouSure.MessageBoxIcon = MessageBoxIcon.Question;
            ArgumentsAreYouSure.CoreText = new MultiLanguageString(GaNResources.Text_Control_Param_Commit_Message, typeof(GaNResources)).ToString();
            MessageResult messageResult = new MessageResult();

            // Show blocks until the user answers; only MessageBoxDialogResult.OK leads to the
            // writes.
            if (MessageBox.Show(ArgumentsAreYouSure).MessageBoxDialogResult == MessageBoxDialogResult.OK)
            {
                // A transaction is started only when none is active. Only one started here is
                // committed below. Otherwise the writes join the outer transaction and its owner
                // decides about commit.
                ITransactionManager transactionManagementObject = offlineConfigObject.CoreObject.Persistence as ITransactionManager;
                // Persistence must implement ITransactionManager. Otherwise the as-cast yields
                // null and the IsTransactionActive check throws NullReferenceException.
                Transaction transactionObject = null;

                if (transactionManagementObject.IsTransactionActive == false)
                {
                    // The returned transaction is the one committed after the writes; it stays
                    // null when an outer transaction is active.
                    transactionObject = offlineConfigObject.CoreObject.Persistence.BeginTransaction();
                }

                AttributeAccessCode accessDescriptorObject = new AttributeAccessCode();
                // Set the values of the Register parameters as specified in the calculation
                if (m_IsCommissioning == false)
                {
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<double>("Id_p1715_CurrContr_IqPropGain", CalculatedCtrlResult.CurrentRegResult.P1715_PropGain_q);
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<double>("Id_p1717_CurrContr_IqReAdjustTime", CalculatedCtrlResult.CurrentRegResult.P1717_AdjustTime_q);
                    // The d-axis gains are written only in cascaded speed mode, matching the
                    // fields hidden in constant-current mode.
                    if (m_CurRegCtrlMode != RegControlMode.RCM_Controlled_I_const)
                    {
                        ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<double>("Id_p1735_CurrContr_IdPropGain", CalculatedCtrlResult.CurrentRegResult.P1735_PropGain_d);
                        ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<double>("Id_p1736_CurrContr_IdReAdjustTime", CalculatedCtrlResult.CurrentRegResult.P1736_AdjustTime_d);
                    }
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<double>("Id_p1460_SpeedContr_PropGain", CalculatedCtrlResult.SpeedRegResult.P1460_PropGain);
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<double>("Id_p1462_SpeedContr_ReAdjustTime", CalculatedCtrlResult.SpeedRegResult.P1462_AdjustTime_ms);
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<uint>("Id_p1372_Load_fluctuation", Convert.ToUInt32(this.CurrentCtrlCalc.LoadFactor));
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<uint>("Id_p1371_Regulation_behavior", Convert.ToUInt32(this.CurrentCtrlCalc.ControlDynamic));
                }// see Script PCTools_WriteDriveParametrizationIBN
                else
                {
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<double>("Id_p1460_SpeedContr_PropGain_IBN", CalculatedCtrlResult.SpeedRegResult.P1460_PropGain);
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<double>("Id_p1462_SpeedContr_ReAdjustTime_IBN", CalculatedCtrlResult.SpeedRegResult.P1462_AdjustTime_ms);
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<double>("Id_p1460_SpeedContr_PropGain", CalculatedCtrlResult.SpeedRegResult.P1460_PropGain);
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<double>("Id_p1462_SpeedContr_ReAdjustTime", CalculatedCtrlResult.SpeedRegResult.P1462_AdjustTime_ms);
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<uint>("Id_p1372_Load_fluctuation", Convert.ToUInt32(this.CurrentCtrlCalc.LoadFactor));
                    ((IConfigObject)this.offlineConfigObject).AttributeAccess.SetAnyAttribute<uint>("Id_p1371_Regulation_behavior", Convert.ToUInt32(this.CurrentCtrlCalc.ControlDynamic));
                }
                // In commissioning mode both the _IBN and the regular speed gains are written,
                // together with both percentages. The current controller values are left
                // untouched, since that group is hidden in this mode.
                if (transactionObject != null)
                {
                    // Runs after all writes of the chosen branch, so they are committed together.
                    transactionObject.Commit();
                }
                // OK is returned only after the writes. Declining the confirmation returns Cancel,
                // and the close button returns Abort, so callers can tell the two apart.
                DialogResult = DialogResult.OK;
            }
            else DialogResult = DialogResult.Cancel;

            // The dialog closes whether the confirmation was accepted or declined.
            this.Close();
        }

        /// <summary>
        /// Aborts this dialog.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void AbortButton_Click(object sender, EventArgs e)
        {
            // Nothing is written on this path; CalculatedCtrlResult is dropped with the dialog.
            DialogResult = DialogResult.Abort;
            this.Close();
        }


        /// <summary>
        /// With disposing true, the two button Click handlers added in the constructor are removed
        /// before the base class disposes. On the finalizer path only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                //Event De-Register
                AbortButton.Click -= new EventHandler(AbortButton_Click);
                // Removing a new delegate instance works because delegates compare by target and
                // method. This detaches the handler added in the constructor.
                TransmitButton.Click -= new EventHandler(TransmitButton_Click);
            }
            // Called in both cases so the base dialog releases its own resources.
            base.Dispose(disposing);
        }
        #endregion Public members

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_Control_Parameter));
            this.box_tuning = new Siemens.Automation.UI.Controls.GroupBox();
            this.title_p1372 = new Siemens.Automation.UI.Controls.Label();
            this.edit_p1372 = new Siemens.Automation.UI.Controls.TextBox();
            this.title_p1371 = new Siemens.Automation.UI.Controls.Label();
            this.edit_p1371 = new Siemens.Automation.UI.Controls.TextBox();
            this.slider_p1372 = new Siemens.Automation.UI.Controls.Slider();
            this.label_slider1372_l= new Siemens.Automation.UI.Controls.Label();
            this.label_slider1372_r = new Siemens.Automation.UI.Controls.Label();
            this.slider_p1371 = new Siemens.Automation.UI.Controls.Slider();
            this.label_slider1371_l = new Siemens.Automation.UI.Controls.Label();
            this.label_slider1371_r = new Siemens.Automation.UI.Controls.Label();
            this.flow_controller = new Siemens.Automation.UI.Controls.GroupBox();
            this.label_p1715 = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1715 = new Siemens.Automation.UI.Controls.TextBox();
            this.label_p1717 = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1717 = new Siemens.Automation.UI.Controls.TextBox();
            this.label_p1735 = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1735 = new Siemens.Automation.UI.Controls.TextBox();
            this.label_p1736 = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1736 = new Siemens.Automation.UI.Controls.TextBox();
            this.box_rotation_speed = new Siemens.Automation.UI.Controls.GroupBox();
            this.label_p1460 = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1460 = new Siemens.Automation.UI.Controls.TextBox();
            this.label_p1462 = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1462 = new Siemens.Automation.UI.Controls.TextBox();
            this.TransmitButton = new Siemens.Automation.UI.Controls.Button();
            this.AbortButton = new Siemens.Automation.UI.Controls.Button();
            this.edit_p1371.ReadOnly = true;
            this.edit_p1372.ReadOnly = true;
            this.textBox_p1715.ReadOnly = true;
            this.textBox_p1717.ReadOnly = true;
            this.textBox_p1735.ReadOnly = true;
            this.textBox_p1736.ReadOnly = true;
            this.textBox_p1460.ReadOnly = true;
            this.textBox_p1462.ReadOnly = true;
            this.textBox_p1715.ReadOnly = true;
            this.textBox_p1717.ReadOnly = true;
            this.textBox_p1735.ReadOnly = true;
            this.textBox_p1736.ReadOnly = true;
            this.textBox_p1460.ReadOnly = true;
            this.textBox_p1462.ReadOnly = true;
            // 
            // box_tuning
            // 
            this.box_tuning.SuspendLayout();
            this.box_rotation_speed.SuspendLayout();
            this.flow_controller.SuspendLayout();
            UserControlBase.InitializeTextBox(this.edit_p1371, 150, 50,  45, 18);
            UserControlBase.InitializeAnchorLabel(this.title_p1371, this.edit_p1371, ContentAlignment.MiddleLeft, 150, 16, 2);
            edit_p1371.ShowUnitText = true;
            edit_p1371.UnitText = "%";
            edit_p1371.TabIndex = 2;
            UserControlBase.InitializeTextBox(this.edit_p1372, 150, 80, 45, 18);
            UserControlBase.InitializeAnchorLabel(this.title_p1372, this.edit_p1372, ContentAlignment.MiddleLeft, 150, 16, 2);
            edit_p1372.ShowUnitText = true;
            edit_p1372.UnitText = "%";
            edit_p1372.TabIndex = 4;
            this.slider_p1371.Size = new System.Drawing.Size(300, 22);
            this.slider_p1371.AutoSize = false;
            this.slider_p1371.NumberInterval = 1;
            this.slider_p1371.TabIndex = 1;
            this.slider_p1371.TickFrequency = 10;
            this.slider_p1371.LargeChange = 10;
            this.slider_p1371.SmallChange = 1;
            this.slider_p1371.Focus();
            UserControlBase.AnchorControl(this.slider_p1371, edit_p1371, ContentAlignment.MiddleRight, 100);
            UserControlBase.InitializeAnchorLabel(this.label_slider1371_l, this.slider_p1371, ContentAlignment.MiddleLeft, 60,   16, 2);
            UserControlBase.InitializeAnchorLabel(this.label_slider1371_r, this.slider_p1371, ContentAlignment.MiddleRight, 60,   16, 2);

            this.slider_p1372.Size = new System.Drawing.Size(300, 22);
            this.slider_p1372.AutoSize = false;
            this.slider_p1372.NumberInterval = 1;
            this.slider_p1372.TabIndex = 3;
            this.slider_p1372.TickFrequency = 10;
            this.slider_p1372.LargeChange = 10;
            this.slider_p1372.SmallChange = 1;
            UserControlBase.AnchorControl(this.slider_p1372, edit_p1372, ContentAlignment.MiddleRight, 100);
            UserControlBase.InitializeAnchorLabel(this.label_slider1372_l, this.slider_p1372, ContentAlignment.MiddleLeft, 60, 16, 2);
            UserControlBase.InitializeAnchorLabel(this.label_slider1372_r, this.slider_p1372, ContentAlignment.MiddleRight, 60, 16, 2);

            UserControlBase.InitializeTextBox(this.textBox_p1460, 150,  50, 250, 18);
            UserControlBase.InitializeAnchorLabel(this.label_p1460, this.textBox_p1460, ContentAlignment.MiddleLeft, 150, 16, 2);
            this.textBox_p1460.ShowUnitText = true;
            this.textBox_p1460.UnitText = "Nms/rad";
            this.textBox_p1460.TabIndex = 5;
            UserControlBase.InitializeTextBox(this.textBox_p1715, 170, 50, 150, 18);
            UserControlBase.InitializeAnchorLabel(this.label_p1715, this.textBox_p1715, ContentAlignment.MiddleLeft, 150, 16, 2);
            this.textBox_p1715.ShowUnitText = true;
            this.textBox_p1715.UnitText = "V/A";
            this.textBox_p1715.TabIndex = 7;
            UserControlBase.InitializeTextBox(this.textBox_p1462, 150,  80, 250, 18);
            UserControlBase.InitializeAnchorLabel(this.label_p1462, this.textBox_p1462, ContentAlignment.MiddleLeft, 150, 16, 2);
            this.textBox_p1462.ShowUnitText = true;
            this.textBox_p1462.UnitText = "ms";
            this.textBox_p1462.TabIndex = 6;
            UserControlBase.InitializeTextBox(this.textBox_p1717, 450, 50, 150, 18);
            UserControlBase.InitializeAnchorLabel(this.label_p1717, this.textBox_p1717, ContentAlignment.MiddleLeft, 150, 16, 2);
            this.textBox_p1717.ShowUnitText = true;
            this.textBox_p1717.UnitText = "ms";
            this.textBox_p1717.TabIndex = 8;
            UserControlBase.InitializeTextBox(this.textBox_p1735, 170, 80, 150, 18);
            UserControlBase.InitializeAnchorLabel(this.label_p1735, this.textBox_p1735, ContentAlignment.MiddleLeft, 150, 16, 2);
            this.textBox_p1735.ShowUnitText = true;
            this.textBox_p1735.UnitText = "V/A";
            this.textBox_p1735.TabIndex = 9;
            UserControlBase.InitializeTextBox(this.textBox_p1736, 450, 80, 150, 18);
            UserControlBase.InitializeAnchorLabel(this.label_p1736, this.textBox_p1736, ContentAlignment.MiddleLeft, 150, 16, 2);
            this.textBox_p1736.ShowUnitText = true;
            this.textBox_p1736.UnitText = "ms";
            this.textBox_p1736.TabIndex = 10;
            UserControlBase.InitializeButton(this.TransmitButton, 500, 500, Icons.ICO_PE_ButtonOK1, 100, 24);
            this.TransmitButton.TextAlign = ContentAlignment.MiddleCenter;
            UserControlBase.InitializeButton(this.AbortButton, 620, 500, Icons.ICO_PE_ButtonCancel1, 100, 24);
            this.AbortButton.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Gain
            // 
            base.Controls.Add(this.box_tuning);
            this.box_tuning.BackColor = ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            this.box_tuning.Location = new System.Drawing.Point(13, 10);
            this.box_tuning.Size = new System.Drawing.Size(720,150);
            this.box_tuning.Controls.Add(this.title_p1372);
            this.box_tuning.Controls.Add(this.title_p1371);
            this.box_tuning.Controls.Add(this.edit_p1371);
            this.box_tuning.Controls.Add(this.edit_p1372);
            this.box_tuning.Controls.Add(this.slider_p1371);
            this.box_tuning.Controls.Add(this.slider_p1372);
            this.box_tuning.Controls.Add(this.label_slider1372_l);
            this.box_tuning.Controls.Add(this.label_slider1372_r);
            this.box_tuning.Controls.Add(this.label_slider1371_l);
            this.box_tuning.Controls.Add(this.label_slider1371_r);
            this.box_tuning.ResumeLayout(false);
            this.box_tuning.PerformLayout();

            // 
            // box_rotation_speed 
            // 
            base.Controls.Add(this.box_rotation_speed);
            this.box_rotation_speed.BackColor = ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            this.box_rotation_speed.Location = new System.Drawing.Point(13, 170);
            this.box_rotation_speed.Size = new System.Drawing.Size(720,150);
            this.box_rotation_speed.Controls.Add(this.label_p1460);
            this.box_rotation_speed.Controls.Add(this.textBox_p1460);
            this.box_rotation_speed.Controls.Add(this.label_p1462);
            this.box_rotation_speed.Controls.Add(this.textBox_p1462);
            this.box_rotation_speed.ResumeLayout(false);
            this.box_rotation_speed.PerformLayout();

            // 
            // current_controller
            // 
            base.Controls.Add(this.flow_controller);
            this.flow_controller.BackColor = ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            this.flow_controller.Location = new System.Drawing.Point(13, 330);
            this.flow_controller.Size = new System.Drawing.Size(720,150);
            this.flow_controller.Controls.Add(this.label_p1715);
            this.flow_controller.Controls.Add(this.textBox_p1715);
            this.flow_controller.Controls.Add(this.label_p1717);
            this.flow_controller.Controls.Add(this.textBox_p1717);
            this.flow_controller.Controls.Add(this.label_p1735);
            this.flow_controller.Controls.Add(this.textBox_p1735);
            this.flow_controller.Controls.Add(this.label_p1736);
            this.flow_controller.Controls.Add(this.textBox_p1736);
            this.flow_controller.ResumeLayout(false);
            this.flow_controller.PerformLayout();

            base.Controls.Add(this.TransmitButton);
            base.Controls.Add(this.AbortButton);

            if (m_IsCommissioning)
            {
                this.flow_controller.Visible = false;
                this.TransmitButton.Top = this.AbortButton.Top = this.box_rotation_speed.Bottom + 20;
                base.Size = new System.Drawing.Size(750, TransmitButton.Bottom + 40);
            }
            else if (this.m_CurRegCtrlMode == RegControlMode.RCM_Controlled_I_const)
            {
                this.flow_controller.Location = new System.Drawing.Point(13, 10);
                this.TransmitButton.Top = this.AbortButton.Top = this.flow_controller.Bottom + 20;
                base.Size = new System.Drawing.Size(750, TransmitButton.Bottom + 40);
            }
            else base.Size = new System.Drawing.Size(750, 600);
            this.MinimumSize = base.Size;
            this.MaximumSize = base.Size;

            this.ResumeLayout(false);
            this.PerformLayout();
            return;
        }
        #endregion
        
    }
}
