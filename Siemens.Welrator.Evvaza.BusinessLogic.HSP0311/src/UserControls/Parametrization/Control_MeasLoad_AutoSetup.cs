/*
 * Hosts the drive-optimization page as three stacked group boxes, one for each of its three steps:
 * calculate pre-settings in a dialog, send the tuned speed-controller values to the online device,
 * and store them in the offline project. The Initialize entry point labels the controls, binds
 * each edit box and read-back box to a PropAdaptIBN_IxElement entry, hooks the three buttons and
 * then applies the online or offline state. StateChanged runs again on each state change and
 * decides which boxes and buttons are usable. Bit 0x80000 of the servo-flags feature, tested by
 * IsOBTavailable, adds the CSD inertia and feed-forward fields to binding, display, download and
 * project save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices.Transactions;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Bitmap = System.Drawing.Bitmap;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using Button = Siemens.Automation.UI.Controls.Button;
using Panel = Siemens.Automation.UI.Controls.Panel;
using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    /// <summary>
    /// Creating the control only runs the layout code. The page becomes live once
    /// ICustomControlInitialize.Initialize has bound its properties and hooked its buttons.
    /// </summary>
    internal class Control_MeasLoad_AutoSetup : MddPropertyBindingManager<PropAdaptIBN_IxElement>, ICustomControlInitialize
    {
        /// <summary>
        /// Each editable box has a label and, except for p1398, a twin with the suffix read. The
        /// read twins are bound without a label and are shown only while online.
        /// </summary>
        Label label_p1398, label_p1460, label_p1462, label_p1496, label_p1398CSD;
        Label label_warn;
        Label label_TitleOnlineValues;
        StatusIconControl icon_warn, icon_transfer;
        TextBox textBox_p1398, textBox_p1460, textBox_p1460read, textBox_p1462, textBox_p1462read, textBox_p1496, textBox_p1496read;
        TextBox textBox_p1398CSD, textBox_p1398CSDread;
        Button regelparam_calc, regelparam_transfer, regelparam_transferProj;
        /// <summary>
        /// The panels carry the flow arrow images drawn beside each step box.
        /// </summary>
        Panel panel_flow_1, panel_flow_2, panel_flow_3;
        GroupBox box_CalcRegValues, box_OptimizeRegValues, box_SaveRegValues;
        
        // HelpID
        internal override Int32 HelpId { get { return 160004; } }

        #region constructor

        /// <summary>
        /// The factory is passed to the base class. All child controls are created by
        /// InitializeComponent before BaseInit is called.
        /// </summary>
        internal Control_MeasLoad_AutoSetup(UserControlFactory factory)
            : base(factory)
        {
            InitializeComponent();
            BaseInit();
        }
        
        /// <summary>
        /// Builds the same controls as the factory constructor but passes no factory to the base
        /// class.
        /// </summary>
        internal Control_MeasLoad_AutoSetup()
        {
            InitializeComponent();
            BaseInit();
        }

        #endregion 


        #region Implementation ICustomControlInitialize

        // hie wird die Control initialsiert
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Layout stays suspended while texts, bindings and handlers change, and resumes only
            // after StateChanged has set the final enabled state. With null parameters nothing is
            // bound or hooked, but the online state is still applied.
            SuspendLayout();
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                // Textbox Aktivieren oder nicht
                textBox_p1398.Enabled = false;
                // The edit boxes start disabled; the StateChanged call at the end enables them
                // again while online.
                textBox_p1460.Enabled = false;
                textBox_p1462.Enabled = false;
                textBox_p1496.Enabled = false;
                textBox_p1398CSD.Enabled = false;

                // Groupbox Titles
                box_CalcRegValues.Text = new MultiLanguageString("Text_DriveOptimize_BoxTitle_Calculation", typeof(GaNResources)).ToString();
                box_OptimizeRegValues.Text = new MultiLanguageString("Text_DriveOptimize_BoxTitle_Optimize", typeof(GaNResources)).ToString();
                box_SaveRegValues.Text = new MultiLanguageString("Text_DriveOptimize_BoxTitle_Apply", typeof(GaNResources)).ToString();

                // Buttons Titles
                regelparam_calc.Text = new MultiLanguageString("Text_CalcPreSettings_Online", typeof(GaNResources)).ToString();
                regelparam_transfer.Text = new MultiLanguageString("Text_TransferPreSettings_Online", typeof(GaNResources)).ToString();
                regelparam_transferProj.Text = new MultiLanguageString("Text_SaveEncodePoleValues_Button", typeof(GaNResources)).ToString();

                // Labels Titles
                label_warn.Text = new MultiLanguageString("Text_WarnMeasurementRun", typeof(GaNResources)).ToString();
                label_warn.AutoSize = true;
                label_TitleOnlineValues.Text = new MultiLanguageString("Text_AutoSetup_OnlineValues", typeof(GaNResources)).ToString();
                label_TitleOnlineValues.AutoSize = true;

                // Bindings must exist before any button handler runs, since every handler looks up
                // bound editors and adapters by PropAdaptIBN_IxElement index.
                CreateAndSetMddPropertyBindings();

                // Events: Buttons
                regelparam_calc.Click += new EventHandler(regelparam_calc_Click);
                regelparam_transfer.Click += new EventHandler(regelparam_transfer_Click);
                regelparam_transferProj.Click += new EventHandler(regelparam_transferProj_Click);

                AdaptVertical();
            }

            // Called with a null sender and argument so that the current online state takes effect
            // at once rather than at the first state event.
            StateChanged(null, null);
            ResumeLayout();
        }

        /// <summary>
        /// Reads the servo-flags feature only when the configuration supports it, then tests bit
        /// 0x80000. A value of 0x80001 masks to 0x80000, which is greater than zero, so the result
        /// is true; 0x7FFFF masks to 0, giving false.
        /// </summary>
        private bool IsOBTavailable()
        {
            if ((Utilities.IsFeatureSupported(ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS) == true)
                && ((Utilities.GetFeatureValue(ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS) & 0x80000L) > 0))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Parses typed text with the current culture, allowing exponents and group separators, and
        /// returns NaN instead of throwing. On a German system "1.234,5" yields 1234.5.
        /// </summary>
        private static double ParseEditText(string text)
        {
            double value;
            return Double.TryParse(text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out value) ? value : Double.NaN;
        }

        #endregion


        // hie stellt man die Editcontrols dar
        void CreateAndSetMddPropertyBindings()
        {
            // The enum member is the binding index and the string is the attribute name. Entries
            // bound with the last argument true get no label and feed the read twins.
            AddMddProperty(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaIBN, "Id_p1398_Motor_Load_MomentInertia_IBN", label_p1398, textBox_p1398, false);
            AddMddProperty(PropAdaptIBN_IxElement.Id1462_ReAdjustTimeIBN, "Id_p1462_SpeedContr_ReAdjustTime_IBN", label_p1462, textBox_p1462, false);
            AddMddProperty(PropAdaptIBN_IxElement.Id1460_PropGainIBN, "Id_p1460_SpeedContr_PropGain_IBN", label_p1460, textBox_p1460, false);
            AddMddProperty(PropAdaptIBN_IxElement.Id1462_ReAdjustTime_Online, "Id_p1462_SpeedContr_ReAdjustTime_IBNread", null, textBox_p1462read, true  );
            AddMddProperty(PropAdaptIBN_IxElement.Id1460_PropGain_Online, "Id_p1460_SpeedContr_PropGain_IBNread", null, textBox_p1460read, true);

            // The four CSD bindings are created only when the feature bit is set; without it their
            // boxes are hidden. The transfer and save handlers test the same bit, so they skip the
            // same entries.
            if (IsOBTavailable())
            {
                AddMddProperty(PropAdaptIBN_IxElement.Id1496_FeedForwardInertiaCSD, "Id_p1496_Feed_Forward_Inertia_Moment_CSD", label_p1496, textBox_p1496, false);
                AddMddProperty(PropAdaptIBN_IxElement.Id1496_FeedForwardInertia_Online, "Id_p1496_Feed_Forward_Inertia_Moment_CSDread", null, textBox_p1496read, true);
                AddMddProperty(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD, "Id_p1398_Motor_Load_MomentInertia_CSD", label_p1398CSD, textBox_p1398CSD, false);
                AddMddProperty(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD_Online, "Id_p1398_Motor_Load_MomentInertia_CSDread", null, textBox_p1398CSDread, true);
            }
            else
            {
                textBox_p1398CSD.Visible = false;
                textBox_p1398CSDread.Visible = false;
                textBox_p1496.Visible = false;
                textBox_p1496read.Visible = false;
            }
        }


        #region internal functions of this control (e.g. changing states)

        protected override void StateChanged(object sender, StateEventArg e)
        {
            // The base handler runs first. The IsDisposed check stops any update on controls that
            // were already released when a late state event arrives.
            base.StateChanged(sender, e);
            if (IsDisposed)
                return;

            SuspendLayout();

            // online disable
            if (IsOnline)
            {
                // Online: all three buttons and the IBN edit boxes are usable, and the read-back
                // column is shown together with its title.
                regelparam_calc.Enabled = true;
                regelparam_transfer.Enabled = true;
                regelparam_transferProj.Enabled = true;

                textBox_p1398.Enabled = true;
                textBox_p1460.Enabled = true;
                textBox_p1462.Enabled = true;

                // The CSD edit boxes and read-back boxes follow the feature bit, which is checked
                // again on every state change.
                if (IsOBTavailable())
                {
                    textBox_p1496.Enabled = true;
                    textBox_p1398CSD.Enabled = true;
                }
                else
                {
                    textBox_p1496.Enabled = false;
                    textBox_p1398CSD.Enabled = false;
                }

                textBox_p1460read.Visible = true;
                textBox_p1462read.Visible = true;

                if (IsOBTavailable())
                {
                    textBox_p1496read.Visible = true;
                    textBox_p1398CSDread.Visible = true;
                }
                else
                {
                    textBox_p1496read.Visible = false;
                    textBox_p1398CSDread.Visible = false;
                }

                label_TitleOnlineValues.Visible = true;
            }
            else
            {
                // Offline: nothing can be computed, sent or saved, and the read-back column and
                // its title are hidden.
                regelparam_calc.Enabled = false;
                regelparam_transfer.Enabled = false;
                regelparam_transferProj.Enabled = false;

                textBox_p1398.Enabled = false;
                textBox_p1460.Enabled = false;
                textBox_p1462.Enabled = false;
                textBox_p1496.Enabled = false;
                textBox_p1398CSD.Enabled = false;

                textBox_p1460read.Visible = false;
                textBox_p1462read.Visible = false;
                textBox_p1496read.Visible = false;
                textBox_p1398CSDread.Visible = false;

                label_TitleOnlineValues.Visible = false;
            }

            ResumeLayout();
        }

        #endregion


        #region Destructor
        /// <summary>
        /// Handlers are detached only on managed disposal. Removing a handler that Initialize never
        /// attached has no effect, so this also holds when parameters were null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                //Events: Buttons
                regelparam_calc.Click -= new EventHandler(regelparam_calc_Click);
                regelparam_transfer.Click -= new EventHandler(regelparam_transfer_Click);
                regelparam_transferProj.Click -= new EventHandler(regelparam_transferProj_Click);
            }

            // baseDispose
            base.Dispose(disposing);
        }
        #endregion

        #region Eventcontrolling
        private void regelparam_calc_Click(object sender, EventArgs e)
        {
            // The dialog receives this page and true, and is shown modally over the top-level
            // window. The using block disposes it once it closes.
            using (Dialog_Control_Parameter pDialog = new Dialog_Control_Parameter(this, true))
            {
                DialogResult dReturn = pDialog.ShowDialog(TopLevelControl);

                if (dReturn == DialogResult.OK)
                {
                    // On OK with the feature bit set, the text now in the IBN inertia box is
                    // copied into the CSD inertia adapter. Double.Parse throws a FormatException
                    // if that text is not a number in the current culture.
                    if (IsOBTavailable())
                    {
                        PropertyBindingsMDD[Convert.ToInt32(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD)].PropAdapt.PropertyValue = Double.Parse(PropertyBindingsMDD[Convert.ToInt32(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaIBN)].EditControl.Text, System.Globalization.CultureInfo.CurrentCulture);
                    }
                }
            }
        }

        private void regelparam_transfer_Click(object sender, EventArgs e)
        {
            // erstellen der Adapterliste
            IList<IPropertyAdapter> adapterList = new List<IPropertyAdapter>(PropertyBindingsMDD.Length);
            // errControl stays null only if every checked value lies within its limits.
            Control errControl = null;

            // Each limit check below reads MinVal and MaxVal with the invariant culture but the
            // typed text with the current culture, so a decimal comma in the box is accepted on a
            // German system. Text that is not a number is treated like a value outside the
            // limits.
            if (PropertyBindingsMDD != null)
            {
                // drivelength schreiben
                IPropertyAdapter pa_DR240_Length = getPropertyAdapter("DR240_Length");
                // The DR240_Length adapter always goes first in the list. It is set to 8 with the
                // feature bit and to 2 without it, before any limit check runs.
                if (IsOBTavailable())
                {
                    pa_DR240_Length.PropertyValue = 8;
                }
                else
                {
                    pa_DR240_Length.PropertyValue = 2;
                }
                adapterList.Add(pa_DR240_Length);

                // schreiben
                if (Double.Parse(GetMddProperty(PropAdaptIBN_IxElement.Id1460_PropGainIBN).MinVal, System.Globalization.CultureInfo.InvariantCulture) <= ParseEditText(GetMddProperty(PropAdaptIBN_IxElement.Id1460_PropGainIBN).EditControl.Text) &&
                    Double.Parse(GetMddProperty(PropAdaptIBN_IxElement.Id1460_PropGainIBN).MaxVal, System.Globalization.CultureInfo.InvariantCulture) >= ParseEditText(GetMddProperty(PropAdaptIBN_IxElement.Id1460_PropGainIBN).EditControl.Text))
                {
                    adapterList.Add(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1460_PropGainIBN));
                }
                else
                {
                    // Example: with MinVal "0", MaxVal "100" and "250" typed, 0 <= 250 holds but
                    // 100 >= 250 fails. This adapter therefore stays out of the list, and its box
                    // is remembered for focus.
                    errControl = GetMddProperty(PropAdaptIBN_IxElement.Id1460_PropGainIBN).EditControl;
                }
                if (Double.Parse(GetMddProperty(PropAdaptIBN_IxElement.Id1462_ReAdjustTimeIBN).MinVal, System.Globalization.CultureInfo.InvariantCulture) <= ParseEditText(GetMddProperty(PropAdaptIBN_IxElement.Id1462_ReAdjustTimeIBN).EditControl.Text) &&
                    Double.Parse(GetMddProperty(PropAdaptIBN_IxElement.Id1462_ReAdjustTimeIBN).MaxVal, System.Globalization.CultureInfo.InvariantCulture) >= ParseEditText(GetMddProperty(PropAdaptIBN_IxElement.Id1462_ReAdjustTimeIBN).EditControl.Text))
                {
                    // Only the gain and the readjust time are checked and sent here; the p1398 IBN
                    // inertia is never part of this download.
                    adapterList.Add(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1462_ReAdjustTimeIBN));
                }
                else
                {
                    errControl = GetMddProperty(PropAdaptIBN_IxElement.Id1462_ReAdjustTimeIBN).EditControl;
                }

                // With the feature bit set, two more values are checked, so the list holds at most
                // five adapters instead of three.
                if (IsOBTavailable())
                {
                    if (Double.Parse(GetMddProperty(PropAdaptIBN_IxElement.Id1496_FeedForwardInertiaCSD).MinVal, System.Globalization.CultureInfo.InvariantCulture) <= ParseEditText(GetMddProperty(PropAdaptIBN_IxElement.Id1496_FeedForwardInertiaCSD).EditControl.Text) &&
                        Double.Parse(GetMddProperty(PropAdaptIBN_IxElement.Id1496_FeedForwardInertiaCSD).MaxVal, System.Globalization.CultureInfo.InvariantCulture) >= ParseEditText(GetMddProperty(PropAdaptIBN_IxElement.Id1496_FeedForwardInertiaCSD).EditControl.Text))
                    {
                        adapterList.Add(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1496_FeedForwardInertiaCSD));
                    }
                    else
                    {
                        errControl = GetMddProperty(PropAdaptIBN_IxElement.Id1496_FeedForwardInertiaCSD).EditControl;
                    }
                    if (Double.Parse(GetMddProperty(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD).MinVal, System.Globalization.CultureInfo.InvariantCulture) <= ParseEditText(GetMddProperty(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD).EditControl.Text) &&
                        Double.Parse(GetMddProperty(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD).MaxVal, System.Globalization.CultureInfo.InvariantCulture) >= ParseEditText(GetMddProperty(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD).EditControl.Text))
                    {
                        adapterList.Add(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD));
                    }
                    else
                    {
                        errControl = GetMddProperty(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD).EditControl;
                    }
                }

                // The write happens only when no value failed, so a single bad box blocks the
                // whole download. If several fail, focus lands on the last one checked, and the
                // CSD inertia box is checked last.
                if (errControl == null)
                {
                    // Without a SymbolWriter the click does nothing further.
                    if (SymbolWriter != null)
                    {
                        SymbolWriter.WriteSync(adapterList);
                    }
                }
                else
                {
                    errControl.Focus();
                }
            }
        }

        private void regelparam_transferProj_Click(object sender, EventArgs e)
        {
            // The online object is mapped to its offline counterpart, and the attributes below are
            // written there, not on the device.
            IConfigBase configBase = null;
            Transaction transaction = null;
            ICoreObject cfgObj = OnlineService.FindOfflineObject(ConfigObject.CoreObject);
            configBase = ConfigObject.EvvazaBasicsFacade.GetConfigObject(cfgObj);

            //Write KDS-Parameters: CSD
            if ((configBase.CoreObject.Persistence as ITransactionManager).IsTransactionActive == false)
            {
                // A transaction is started only when none is already active. If one is running,
                // transaction stays null and nothing below is written.
                transaction = configBase.CoreObject.Persistence.BeginTransaction();
            }

            if (transaction != null)
            {
                new AttributeAccessCode();
                // Values come from each adapter's PropertyValue, not from the box text. Each IBN
                // value goes both to the plain attribute and to its _IBN twin.
                configBase.AttributeAccess.SetAnyAttribute<double>("Id_p1398_Motor_Load_MomentInertia", Convert.ToDouble(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaIBN).PropertyValue));
                configBase.AttributeAccess.SetAnyAttribute<double>("Id_p1460_SpeedContr_PropGain", Convert.ToDouble(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1460_PropGainIBN).PropertyValue));
                configBase.AttributeAccess.SetAnyAttribute<double>("Id_p1462_SpeedContr_ReAdjustTime", Convert.ToDouble(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1462_ReAdjustTimeIBN).PropertyValue));
                configBase.AttributeAccess.SetAnyAttribute<double>("Id_p1398_Motor_Load_MomentInertia_IBN", Convert.ToDouble(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaIBN).PropertyValue));
                configBase.AttributeAccess.SetAnyAttribute<double>("Id_p1460_SpeedContr_PropGain_IBN", Convert.ToDouble(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1460_PropGainIBN).PropertyValue));
                configBase.AttributeAccess.SetAnyAttribute<double>("Id_p1462_SpeedContr_ReAdjustTime_IBN", Convert.ToDouble(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1462_ReAdjustTimeIBN).PropertyValue));

                if (IsOBTavailable())
                {
                    // With the feature bit set, p1496 is stored as uint. Convert.ToUInt32 rounds
                    // half to even, so 2.5 becomes 2 and 3.5 becomes 4, and a value below -0.5
                    // throws an OverflowException.
                    configBase.AttributeAccess.SetAnyAttribute<uint>("Id_p1496_Feed_Forward_Inertia_Moment", Convert.ToUInt32(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1496_FeedForwardInertiaCSD).PropertyValue));
                    // This overwrites the plain p1398 attribute set above, so with the feature bit
                    // set the project keeps the CSD inertia rather than the IBN one.
                    configBase.AttributeAccess.SetAnyAttribute<double>("Id_p1398_Motor_Load_MomentInertia", Convert.ToDouble(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD).PropertyValue));
                    configBase.AttributeAccess.SetAnyAttribute<uint>("Id_p1496_Feed_Forward_Inertia_Moment_CSD", Convert.ToUInt32(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1496_FeedForwardInertiaCSD).PropertyValue));
                    configBase.AttributeAccess.SetAnyAttribute<double>("Id_p1398_Motor_Load_MomentInertia_CSD", Convert.ToDouble(GetMddPropertyAdapter(PropAdaptIBN_IxElement.Id1398_MotorLoadMomInertiaCSD).PropertyValue));
                }
                // Commit runs only for a transaction that was started in this handler.
                transaction.Commit();
            }
        }
        #endregion



        #region UI functions (internally by the control)

        #region Designer Code

        /// <summary>
        /// Builds the three step boxes from top to bottom. Each box is placed at the running
        /// groupboxYpos and sized from the running controlYpos. Rows start 40 below the box top to
        /// clear its title, and each step adds the control height plus 10. With a text box 20 high
        /// and the 45-high button, box one ends at 40+20+10+45+10 = 125, so box two starts at
        /// 10+125+10 = 145. Edit boxes sit at editYpos, used as an x of 270, with their read twins
        /// 20 to the right. Box two takes its height from the bottom of the warning label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_MeasLoad_AutoSetup));

            this.box_CalcRegValues = new Siemens.Automation.UI.Controls.GroupBox();
            this.box_OptimizeRegValues = new Siemens.Automation.UI.Controls.GroupBox();
            this.box_SaveRegValues = new Siemens.Automation.UI.Controls.GroupBox();
            this.label_p1398 = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1398 = new Siemens.Automation.UI.Controls.TextBox();
            this.regelparam_calc = new Siemens.Automation.UI.Controls.Button();
            this.label_TitleOnlineValues = new Siemens.Automation.UI.Controls.Label();
            this.label_warn = new Siemens.Automation.UI.Controls.Label();
            this.icon_warn = new Siemens.Automation.UI.Controls.StatusIconControl();
            this.icon_transfer = new Siemens.Automation.UI.Controls.StatusIconControl();
            this.textBox_p1460 = new Siemens.Automation.UI.Controls.TextBox();
            this.label_p1460 = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1460read = new Siemens.Automation.UI.Controls.TextBox();
            this.textBox_p1462 = new Siemens.Automation.UI.Controls.TextBox();
            this.label_p1462 = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1462read = new Siemens.Automation.UI.Controls.TextBox();
            this.textBox_p1496 = new Siemens.Automation.UI.Controls.TextBox();
            this.label_p1496 = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1496read = new Siemens.Automation.UI.Controls.TextBox();
            this.textBox_p1398CSD = new Siemens.Automation.UI.Controls.TextBox();
            this.label_p1398CSD = new Siemens.Automation.UI.Controls.Label();
            this.textBox_p1398CSDread = new Siemens.Automation.UI.Controls.TextBox();
            this.regelparam_transfer = new Siemens.Automation.UI.Controls.Button();
            this.regelparam_transferProj = new Siemens.Automation.UI.Controls.Button();
            this.panel_flow_1 = new Siemens.Automation.UI.Controls.Panel();
            this.panel_flow_2 = new Siemens.Automation.UI.Controls.Panel();
            this.panel_flow_3 = new Siemens.Automation.UI.Controls.Panel();
            this.panel_flow_1.SuspendLayout();
            this.panel_flow_2.SuspendLayout();
            this.panel_flow_3.SuspendLayout();

            // Vars ==================================================
            int contWidth1 = 1100;
            int contWidth2 = 650;
            int contWidthX = 60;            // Breite des Flussdiagrammbildes

            int groupboxYpos = 0;
            int controlYpos = 0;
            int editYpos = 270;
            int buttonWidth = 250;

            // Group Box 1 ==================================================
            groupboxYpos = 10;
            this.box_CalcRegValues.SuspendLayout();
            this.box_CalcRegValues.BackColor = ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            this.box_CalcRegValues.Location = new Point(13, groupboxYpos);
            controlYpos = 40;// Group Box Title

            // Motor Load Moment of Inertia pre-setting
            InitializeTextBox(this.textBox_p1398, editYpos, controlYpos, 120);
            InitializeAnchorLabel(this.label_p1398, this.textBox_p1398, ContentAlignment.MiddleLeft, buttonWidth);
            this.label_p1398.TextAlign = ContentAlignment.MiddleRight;
            controlYpos += this.textBox_p1398.Height;
            controlYpos += 10;

            // Berechnen REGParameter Button
            InitializeButton(this.regelparam_calc, contWidthX, controlYpos, new Icon(Icons.ICO_PE_MCSimTODriveAxis, 16, 16).ToBitmap(), buttonWidth, 45);
            this.regelparam_calc.TextAlign = ContentAlignment.MiddleCenter;
            controlYpos += this.regelparam_calc.Height;
            controlYpos += 10;

            // flow arrow graphic
            this.panel_flow_1.Size = new Size(contWidthX, 80);
            this.panel_flow_1.Location = new Point(contWidth2, 10);
            this.panel_flow_1.BackgroundImage = Properties.Resources.flow_arrow_1;
            this.panel_flow_1.BackgroundImageLayout = ImageLayout.Center;

            this.box_CalcRegValues.Size = new Size(contWidth1, controlYpos);
            groupboxYpos += this.box_CalcRegValues.Size.Height;
            groupboxYpos += 10;



            // Group Box 2 ==================================================
            this.box_OptimizeRegValues.SuspendLayout();
            this.box_OptimizeRegValues.BackColor = ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            this.box_OptimizeRegValues.Location = new Point(13, groupboxYpos);
            this.box_OptimizeRegValues.Size = new Size(contWidth1, 410);
            controlYpos = 40; // Group Box Title

            // Speed Controller Proportional Gain [Nms/rad]
            InitializeTextBox(this.textBox_p1460, editYpos, controlYpos, 120);
            InitializeAnchorLabel(this.label_p1460, this.textBox_p1460, ContentAlignment.MiddleLeft, buttonWidth);
            this.label_p1460.TextAlign = ContentAlignment.MiddleRight;
            this.label_TitleOnlineValues.LabelLines = LabelLine.TwoLine;
            this.label_TitleOnlineValues.Size = new Size(120, 20);
            this.label_TitleOnlineValues.Location = new Point(this.textBox_p1460.Right + 20, controlYpos - 20);
            InitializeTextBox(this.textBox_p1460read, this.textBox_p1460.Right + 20, controlYpos, 120);
            controlYpos += this.textBox_p1460.Height;
            controlYpos += 10;

            // Speed controller readjustment time [ms];
            InitializeTextBox(this.textBox_p1462, editYpos, controlYpos, 120);
            InitializeAnchorLabel(this.label_p1462, this.textBox_p1462, ContentAlignment.MiddleLeft, buttonWidth);
            this.label_p1462.TextAlign = ContentAlignment.MiddleRight;
            InitializeTextBox(this.textBox_p1462read, this.textBox_p1462.Right + 20, controlYpos, 120);
            controlYpos += this.textBox_p1462.Height;
            controlYpos += 10;

            // Feed Forward Inertia Moment CSD default value
            InitializeTextBox(this.textBox_p1496, editYpos, controlYpos, 120);
            InitializeAnchorLabel(this.label_p1496, this.textBox_p1496, ContentAlignment.MiddleLeft, buttonWidth);
            this.label_p1496.TextAlign = ContentAlignment.MiddleRight;
            InitializeTextBox(this.textBox_p1496read, this.textBox_p1496.Right + 20, controlYpos, 120);
            controlYpos += this.textBox_p1496.Height;
            controlYpos += 10;

            // Motor Load Moment of Inertia CSD pre-setting [kgm2].
            InitializeTextBox(this.textBox_p1398CSD, editYpos, controlYpos, 120);
            InitializeAnchorLabel(this.label_p1398CSD, this.textBox_p1398CSD, ContentAlignment.MiddleLeft, buttonWidth);
            this.label_p1398CSD.TextAlign = ContentAlignment.MiddleRight;
            InitializeTextBox(this.textBox_p1398CSDread, this.textBox_p1398CSD.Right + 20, controlYpos, 120);
            controlYpos += this.textBox_p1496.Height;
            controlYpos += 10;

            InitializeButton(this.regelparam_transfer, contWidthX, controlYpos, new Icon(Icons.ICO_PE_DownloadReady, 16, 16).ToBitmap(), buttonWidth, 45);
            this.regelparam_transfer.TextAlign = ContentAlignment.MiddleCenter;
            this.icon_warn.Location = new Point(440, controlYpos);
            this.icon_warn.Image = new Icon(Icons.ICO_PE_InfoAttention, 16, 16).ToBitmap();

            this.label_warn.LabelLines = LabelLine.TwoLine;
            this.label_warn.Location = new Point(460, controlYpos);
            this.label_warn.Size = new Size(550, 95);

            controlYpos = this.label_warn.Bottom;
            controlYpos += 10;

            // flow arrow graphic
            this.panel_flow_2.Size = new Size(contWidthX, 80);
            this.panel_flow_2.Location = new Point(contWidth2, 10);
            this.panel_flow_2.BackgroundImage = Properties.Resources.flow_arrow_2;
            this.panel_flow_2.BackgroundImageLayout = ImageLayout.Center;

            this.box_OptimizeRegValues.Size = new Size(contWidth1, controlYpos);
            groupboxYpos += this.box_OptimizeRegValues.Size.Height;
            groupboxYpos += 10;


            // Group Box 3 ==================================================
            this.box_SaveRegValues.SuspendLayout();
            this.box_SaveRegValues.BackColor = ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            this.box_SaveRegValues.Location = new Point(13, groupboxYpos);
            this.box_SaveRegValues.Size = new Size(contWidth1, 410);
            controlYpos = 40; // Group Box Title

            InitializeButton(this.regelparam_transferProj, contWidthX, controlYpos, new Icon(Icons.ICO_PE_DownloadReady, 16, 16).ToBitmap(), buttonWidth, 45);
            this.regelparam_transferProj.TextAlign = ContentAlignment.MiddleCenter;
            controlYpos += this.regelparam_transferProj.Height;
            controlYpos += 15;

            // flow arrow graphic
            this.panel_flow_3.Size = new Size(contWidthX, 80);
            this.panel_flow_3.Location = new Point(contWidth2, 10);
            this.panel_flow_3.BackgroundImage = Properties.Resources.flow_arrow_3;
            this.panel_flow_3.BackgroundImageLayout = ImageLayout.Center;

            this.box_SaveRegValues.Size = new Size(contWidth1, controlYpos);


            // =============================================================
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.box_CalcRegValues.Controls.Add(this.textBox_p1398);
            this.box_CalcRegValues.Controls.Add(this.label_p1398);

            this.box_CalcRegValues.Controls.Add(this.panel_flow_1);
            this.box_CalcRegValues.Controls.Add(this.regelparam_calc);

            this.box_OptimizeRegValues.Controls.Add(this.textBox_p1460);
            this.box_OptimizeRegValues.Controls.Add(this.textBox_p1460read);
            this.box_OptimizeRegValues.Controls.Add(this.label_p1460);
            this.box_OptimizeRegValues.Controls.Add(this.textBox_p1462);
            this.box_OptimizeRegValues.Controls.Add(this.textBox_p1462read);
            this.box_OptimizeRegValues.Controls.Add(this.label_p1462);
            this.box_OptimizeRegValues.Controls.Add(this.textBox_p1496);
            this.box_OptimizeRegValues.Controls.Add(this.textBox_p1496read);
            this.box_OptimizeRegValues.Controls.Add(this.label_p1496);
            this.box_OptimizeRegValues.Controls.Add(this.textBox_p1398CSD);
            this.box_OptimizeRegValues.Controls.Add(this.textBox_p1398CSDread);
            this.box_OptimizeRegValues.Controls.Add(this.label_p1398CSD);

            this.box_OptimizeRegValues.Controls.Add(this.panel_flow_2);

            this.box_OptimizeRegValues.Controls.Add(this.label_TitleOnlineValues);
            this.box_OptimizeRegValues.Controls.Add(this.label_warn);
            this.box_OptimizeRegValues.Controls.Add(this.icon_warn);
            this.box_OptimizeRegValues.Controls.Add(this.regelparam_transfer);

            this.box_SaveRegValues.Controls.Add(this.panel_flow_3);

            this.box_SaveRegValues.Controls.Add(this.regelparam_transferProj);

            this.Controls.Add(this.box_CalcRegValues);
            this.Controls.Add(this.box_OptimizeRegValues);
            this.Controls.Add(this.box_SaveRegValues);

            this.panel_flow_1.SuspendLayout();
            this.panel_flow_2.SuspendLayout();
            this.panel_flow_3.SuspendLayout();
            this.Size = new  Size(642, 148);

            this.box_CalcRegValues.ResumeLayout(false);
            this.box_CalcRegValues.PerformLayout();

            this.box_OptimizeRegValues.ResumeLayout(false);
            this.box_OptimizeRegValues.PerformLayout();

            this.box_SaveRegValues.ResumeLayout(false);
            this.box_SaveRegValues.PerformLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion // Designer Code

        #endregion
    }
}
