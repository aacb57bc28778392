/*
 * Shows a panel where four parameters are edited through property bindings, and the matching
 * speed, acceleration time, delay time and a profile diagram are shown beside them. The
 * constructor only builds and scales the child controls. The framework then calls Initialize,
 * which fetches six symbols, binds four of them to their label and edit-field pairs, and fills the
 * three read-only outputs from the limit handler. It also subscribes one shared handler to five
 * symbols. Each later change to a watched symbol recomputes every output and picks the diagram
 * again from the current P2575 value. Dispose removes those subscriptions.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.UI.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Control = System.Windows.Forms.Control;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Limitation
{
    /// <summary>
    /// Settings panel for the travel profile limits; four parameters are edited through property
    /// bindings, and the motor speed, acceleration time and delay time are derived values
    /// recomputed whenever a watched symbol changes.
    /// </summary>
    internal class TraversingProfileLimitationCtl : UserControlBase, Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize
    {
        /// <summary>
        /// Each symbol field is fetched with Symbols.getSymbol(2, number) and stays null until
        /// Initialize runs with non-null parameters.
        /// </summary>
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_P2571Symbol = null;
        /// <summary>
        /// P29247 has no label, edit field or binding; it is only a trigger for recomputing the
        /// outputs and the diagram.
        /// </summary>
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_P29247Symbol = null;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_P2572Symbol = null;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_P2573Symbol = null;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_P1082Symbol = null;
        /// <summary>
        /// P2575 decides which diagram image is shown and is fetched again each time the diagram is
        /// reloaded.
        /// </summary>
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_P2575Symbol = null;
        private Siemens.Automation.UI.Controls.Label LabelP2571;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2571;
        private Siemens.Automation.UI.Controls.Label LabelCalculatedSpeed;
        private Siemens.Automation.UI.Controls.TextBox EditFieldCalculatedSpeed;
        private Siemens.Automation.UI.Controls.Label LabelP1082;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP1082;
        private Siemens.Automation.UI.Controls.Label LabelP2572;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2572;
        private Siemens.Automation.UI.Controls.Label LabelP2573;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2573;
        private Siemens.Automation.UI.Controls.Label LabelAccTime;
        private Siemens.Automation.UI.Controls.TextBox EditFieldAccTime;
        private Siemens.Automation.UI.Controls.Label LabelDelayTime;
        private Siemens.Automation.UI.Controls.TextBox EditFieldDelayTime;
        /// <summary>
        /// Starts with the default diagram from InitializeComponent; ReloadImageBasedonLed replaces
        /// its background image.
        /// </summary>
        private Siemens.Automation.UI.Controls.PictureBox pictureBoxProfileLimittation;

        internal override int HelpId
        {
            get
            {
                // Constant override; it does not depend on any symbol value or control state.
                return 160008;
            }
        }

        /// <summary>
        /// Resolved through Symbols on every access rather than cached, so each output refresh
        /// reads the handler Symbols currently returns.
        /// </summary>
        internal ITraversingProfileLimitHandler TraversingProfileLimitationHandler
        {
            get
            {
                return Symbols.TraversingProfileLimitationHandler;
            }
        }
        /// <summary>
        /// DPI scaling is applied before the designer code builds the child controls, all inside
        /// one suspended layout pass.
        /// </summary>
        internal TraversingProfileLimitationCtl(Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IUserControlFactory factory)
            : base(factory)
        {
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            // BaseInit runs after InitializeComponent, so the child controls already exist when it
            // runs.
            BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// Called by the framework after construction; symbols, bindings and event subscriptions
        /// are only set up here, not in the constructor.
        /// </summary>
        void Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            SuspendLayout();
            // Without parameters no symbols are fetched, no bindings exist and no events are
            // subscribed; Dispose relies on the null checks for this case.
            if (parameters != null)
            {
                // Runs before any symbol is fetched, so whatever the base class sets up from the
                // container and parameters is in place before Symbols is used.
                baseInitialize(propertyContainer, parameters);

                // Every symbol uses the same first argument 2 and differs only by parameter
                // number.
                this.m_P2571Symbol = Symbols.getSymbol(2, 2571);
                this.m_P2572Symbol = Symbols.getSymbol(2, 2572);
                this.m_P2573Symbol = Symbols.getSymbol(2, 2573);
                this.m_P1082Symbol = Symbols.getSymbol(2, 1082);
                this.m_P29247Symbol = Symbols.getSymbol(2, 29247);
                this.m_P2575Symbol = Symbols.getSymbol(2, 2575);
                // Index into PropertyBindings; it ends at 3 after the last binding below.
                int count = 0;

                // The array size must match the number of bindings created below; adding a binding
                // without growing it throws IndexOutOfRangeException.
                this.PropertyBindings = new PropertyBinding[4];

                // The first binding uses count as is and each later one pre-increments it, so the
                // four bindings land in slots 0 to 3.
                this.PropertyBindings[count] = PropertyBinding.CreatePropertyBinding(this, m_P2571Symbol, LabelP2571, EditFieldP2571, null);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(this, m_P2572Symbol, LabelP2572, EditFieldP2572, null);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(this, m_P2573Symbol, LabelP2573, EditFieldP2573, null);
                this.PropertyBindings[++count] = PropertyBinding.CreatePropertyBinding(this, m_P1082Symbol, LabelP1082, EditFieldP1082, null);

                // Both time fields share the seconds unit text; the speed field gets the rpm unit.
                this.EditFieldAccTime.UnitText = this.EditFieldDelayTime.UnitText = (MultiLanguageString)new MultiLanguageString(GALDAVIA.UI.Resources.V90PNResources.Text_SecondSign).ToString();
                this.EditFieldCalculatedSpeed.UnitText = (MultiLanguageString)new MultiLanguageString(GALDAVIA.UI.Resources.V90PNResources.Text_SpeedRPM).ToString();
                // The speed and both times are read-only outputs computed by the handler,
                // formatted with "N", so they show group separators and two decimals in the
                // current culture.
                this.EditFieldCalculatedSpeed.Text = TraversingProfileLimitationHandler.GetCorrespondSpeed().ToString("N");
                this.EditFieldAccTime.Text = TraversingProfileLimitationHandler.GetAccelerationTime().ToString("N");
                this.EditFieldDelayTime.Text = TraversingProfileLimitationHandler.GetDelayTime().ToString("N");

                // These texts replace the placeholders from InitializeComponent, where each
                // label's Text is set to its own control Name.
                this.LabelP2571.Text = new MultiLanguageString(GALDAVIA.UI.Resources.V90PNResources.Text_Label2571).ToString();
                this.LabelP2572.Text = new MultiLanguageString(GALDAVIA.UI.Resources.V90PNResources.Text_Label2572).ToString();
                this.LabelP2573.Text = new MultiLanguageString(GALDAVIA.UI.Resources.V90PNResources.Text_Label2573).ToString();
                this.LabelP1082.Text = new MultiLanguageString(GALDAVIA.UI.Resources.V90PNResources.Text_Label1082).ToString();
                this.LabelCalculatedSpeed.Text = new MultiLanguageString(GALDAVIA.UI.Resources.V90PNResources.Text_Label_CorrespondsSpeed).ToString();
                this.LabelAccTime.Text = new MultiLanguageString(GALDAVIA.UI.Resources.V90PNResources.Text_Label_AccelerationTime).ToString();
                this.LabelDelayTime.Text = new MultiLanguageString(GALDAVIA.UI.Resources.V90PNResources.Text_Label_DelayTime).ToString();
                // Runs after all label texts are set so the vertical layout sees the final,
                // language-dependent text lengths.
                AdaptVertical();
                // Sets the initial diagram from P2575 as it stands now, before any change event
                // has fired.
                ReloadImageBasedonLed();
                // P29247 and P2575 are watched even though neither has an edit field here, because
                // the computed values and the diagram depend on them; P1082 is bound but not
                // watched, so editing it alone does not refresh the computed fields.
                this.m_P2571Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;
                this.m_P2572Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;
                this.m_P2573Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;
                this.m_P29247Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;
                this.m_P2575Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;
                // Tooltips go only on the three read-only outputs; the bound fields get none here.
                GetToolTipInfo(EditFieldCalculatedSpeed, GALDAVIA.UI.Resources.V90PNResources.Text_TT_Caption_SpeedCalculation, GALDAVIA.UI.Resources.V90PNResources.Text_TT_Content_SpeedCalculation);
                GetToolTipInfo(EditFieldAccTime, GALDAVIA.UI.Resources.V90PNResources.Text_TT_Caption_AccelerationTime, GALDAVIA.UI.Resources.V90PNResources.Text_TT_Content_AccelerationTime);
                GetToolTipInfo(EditFieldDelayTime, GALDAVIA.UI.Resources.V90PNResources.Text_TT_Caption_DelayTime, GALDAVIA.UI.Resources.V90PNResources.Text_TT_Content_DelayTime);
            }
            // This runs even when parameters is null, so state handling must cope with a control
            // whose symbols were never fetched.
            StateChanged(null, null);
            ResumeLayout();
        }

        /// <summary>
        /// Shared handler for every watched symbol; it recomputes all three derived values and the
        /// diagram regardless of which symbol changed.
        /// </summary>
        private void Symbol_ValueChangedEvent(object sender, EventArgs e)
        {
            // The three text updates and the image swap are laid out in one pass when ResumeLayout
            // runs.
            SuspendLayout();
            // Uses the same "N" formatting as Initialize; for example, a speed of 3000 shows as
            // 3,000.00 under an English culture.
            this.EditFieldCalculatedSpeed.Text = TraversingProfileLimitationHandler.GetCorrespondSpeed().ToString("N");
            this.EditFieldAccTime.Text = TraversingProfileLimitationHandler.GetAccelerationTime().ToString("N");
            this.EditFieldDelayTime.Text = TraversingProfileLimitationHandler.GetDelayTime().ToString("N");
            ReloadImageBasedonLed();
            // Forces a repaint, so the swapped background image appears even if no layout change
            // would trigger one.
            Invalidate();
            ResumeLayout();
        }

        /// <summary>
        /// Called once from Initialize and again from every watched-symbol change; it never
        /// subscribes to the symbol it fetches.
        /// </summary>
        private void ReloadImageBasedonLed()
        {
            // The P2575 symbol is fetched again on every reload and overwrites the field, so
            // Dispose unsubscribes from whatever instance this last returned rather than the one
            // subscribed in Initialize.
            this.m_P2575Symbol = Symbols.getSymbol(2, 2575);
            // Only the exact value 0x00010000 selects the alternate diagram; any other value,
            // including zero, falls back to the default image, matching the one set in
            // InitializeComponent.
            if (Convert.ToInt32(m_P2575Symbol.CurrentValue) == 0x00010000)
            {
                // Convert.ToInt32 turns a null CurrentValue into 0, so a missing value lands on
                // the default image below; a value it cannot convert throws instead.
                pictureBoxProfileLimittation.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Profile_limitation_1);
            }
            else
            {
                pictureBoxProfileLimittation.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Profile_limitation);
            }
        }

        /// <summary>
        /// Builds a tooltip from resource texts and attaches it to the given control.
        /// </summary>
        private void GetToolTipInfo(Control control, string caption, string content)
        {
            // Caption and content are resource strings wrapped for language lookup; the
            // ToolTipInfo object is not kept in any field of this control.
            ToolTipInfo info = new ToolTipInfo(new MultiLanguageString(caption), new MultiLanguageString(content));
            // Connects the tooltip to the given control; each of the three output fields gets one
            // connection when Initialize runs.
            info.AutoConnect(control);
        }

        /// <summary>
        /// Detaches the value-change handler from each symbol so the symbols do not keep this
        /// control alive after disposal; each is checked for null because Initialize may never have
        /// fetched them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed only on an explicit Dispose call, not on the finalizer path,
            // following the usual dispose pattern.
            if (disposing)
            {
                // P1082 does not appear in these checks because no handler is ever added to it.
                if (m_P2571Symbol != null)
                {
                    m_P2571Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
                }
                if (m_P2572Symbol != null)
                {
                    m_P2572Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
                }
                if (m_P2573Symbol != null)
                {
                    m_P2573Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
                }
                if (m_P29247Symbol != null)
                {
                    m_P29247Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
                }
                if (m_P2575Symbol != null)
                {
                    m_P2575Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
                }
            }
            // Runs on both paths, so the base class can release the component container and the
            // child controls.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TraversingProfileLimitationCtl));

            this.LabelP2571 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2571 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelCalculatedSpeed = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldCalculatedSpeed = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP1082 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP1082 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2572 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2572 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2573 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2573 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelAccTime = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldAccTime = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelDelayTime = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldDelayTime = new Siemens.Automation.UI.Controls.TextBox();
            this.pictureBoxProfileLimittation = new Siemens.Automation.UI.Controls.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfileLimittation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldAccTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2573)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2572)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP1082)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldCalculatedSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2571)).BeginInit();
            this.SuspendLayout();
            //            
            // pictureBoxHWLimitSwitchActivation
            //            
            this.pictureBoxProfileLimittation.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(GALDAVIA.UI.Resources.V90PNResources.Profile_limitation);
            this.pictureBoxProfileLimittation.ControlToolTipSupport = null;
            this.pictureBoxProfileLimittation.Location = new System.Drawing.Point(183, 20);
            this.pictureBoxProfileLimittation.Name = "pictureBoxHWLimitSwitchActivation";
            this.pictureBoxProfileLimittation.Size = new System.Drawing.Size(755, 541);
            //            
            // LabelP2571
            //            
            this.LabelP2571.LabelLines = LabelLine.Two;
            this.LabelP2571.Location = new System.Drawing.Point(3, 17);
            this.LabelP2571.Name = "LabelP2571";
            this.LabelP2571.SchemaType = Automation.UI.Controls.SchemaType.Preserve;
            this.LabelP2571.Size = new System.Drawing.Size(180, 18);
            this.LabelP2571.Style = LabelStyle.Default;
            this.LabelP2571.Text = LabelP2571.Name;
            this.LabelP2571.TextAlign = ContentAlignment.MiddleLeft;
            //            
            // EditFieldP2571
            //            
            this.EditFieldP2571.Location = new System.Drawing.Point(3, 39);
            this.EditFieldP2571.Name = "EditFieldP2571";
            this.EditFieldP2571.ShouldValidateValue = true;
            this.EditFieldP2571.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2571.Text = "";
            this.EditFieldP2571.TextAlign = HorizontalAlignment.Right;
            //            
            // LabelCalculatedSpeed
            //            
            this.LabelCalculatedSpeed.LabelLines = LabelLine.Two;
            this.LabelCalculatedSpeed.Location = new System.Drawing.Point(3, 75);
            this.LabelCalculatedSpeed.Name = "LabelCalculatedSpeed";
            this.LabelCalculatedSpeed.SchemaType = Automation.UI.Controls.SchemaType.Preserve;
            this.LabelCalculatedSpeed.Size = new System.Drawing.Size(180, 18);
            this.LabelCalculatedSpeed.Style = LabelStyle.Default;
            this.LabelCalculatedSpeed.Text = LabelCalculatedSpeed.Name;
            this.LabelCalculatedSpeed.TextAlign = ContentAlignment.MiddleLeft;
            //            
            // EditFieldCalculatedSpeed
            //            
            this.EditFieldCalculatedSpeed.Location = new System.Drawing.Point(3, 97);
            this.EditFieldCalculatedSpeed.Name = "EditFieldCalculatedSpeed";
            this.EditFieldCalculatedSpeed.ShouldValidateValue = true;
            this.EditFieldCalculatedSpeed.Size = new System.Drawing.Size(180, 18);
            this.EditFieldCalculatedSpeed.Text = "";
            this.EditFieldCalculatedSpeed.TextAlign = HorizontalAlignment.Right;
            this.EditFieldCalculatedSpeed.ReadOnly = true;
            this.EditFieldCalculatedSpeed.ShowUnitText = true;
            //            
            // LabelP1082
            //            
            this.LabelP1082.LabelLines = LabelLine.Two;
            this.LabelP1082.Location = new System.Drawing.Point(3, 128);
            this.LabelP1082.Name = "LabelP1082";
            this.LabelP1082.SchemaType = Automation.UI.Controls.SchemaType.Preserve;
            this.LabelP1082.Size = new System.Drawing.Size(180, 18);
            this.LabelP1082.Style = LabelStyle.Default;
            this.LabelP1082.Text = LabelP1082.Name;
            this.LabelP1082.TextAlign = ContentAlignment.MiddleLeft;
            //            
            // EditFieldP1082
            //            
            this.EditFieldP1082.Location = new System.Drawing.Point(3, 150);
            this.EditFieldP1082.Name = "EditFieldP1082";
            this.EditFieldP1082.ShouldValidateValue = true;
            this.EditFieldP1082.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP1082.Text = "";
            this.EditFieldP1082.TextAlign = HorizontalAlignment.Right;
            //            
            // LabelP2572
            //            
            this.LabelP2572.LabelLines = LabelLine.Two;
            this.LabelP2572.Location = new System.Drawing.Point(3, 272);
            this.LabelP2572.Name = "LabelP2572";
            this.LabelP2572.SchemaType = Automation.UI.Controls.SchemaType.Preserve;
            this.LabelP2572.Size = new System.Drawing.Size(180, 18);
            this.LabelP2572.Style = LabelStyle.Default;
            this.LabelP2572.Text = LabelP2572.Name;
            this.LabelP2572.TextAlign = ContentAlignment.MiddleLeft;
            //            
            // EditFieldP2572
            //            
            this.EditFieldP2572.Location = new System.Drawing.Point(3, 295);
            this.EditFieldP2572.Name = "EditFieldP2572";
            this.EditFieldP2572.ShouldValidateValue = true;
            this.EditFieldP2572.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2572.Text = "";
            this.EditFieldP2572.TextAlign = HorizontalAlignment.Right;
            //            
            // LabelP2573
            //            
            this.LabelP2573.LabelLines = LabelLine.Two;
            this.LabelP2573.Location = new System.Drawing.Point(3, 357);
            this.LabelP2573.Name = "LabelP2573";
            this.LabelP2573.SchemaType = Automation.UI.Controls.SchemaType.Preserve;
            this.LabelP2573.Size = new System.Drawing.Size(180, 18);
            this.LabelP2573.Style = LabelStyle.Default;
            this.LabelP2573.Text = LabelP2573.Name;
            this.LabelP2573.TextAlign = ContentAlignment.MiddleLeft;
            //            
            // EditFieldP2573
            //            
            this.EditFieldP2573.Location = new System.Drawing.Point(3, 380);
            this.EditFieldP2573.Name = "EditFieldP2573";
            this.EditFieldP2573.ShouldValidateValue = true;
            this.EditFieldP2573.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2573.Text = "";
            this.EditFieldP2573.TextAlign = HorizontalAlignment.Right;
            //            
            // LabelAccTime
            //            
            this.LabelAccTime.LabelLines = LabelLine.Two;
            this.LabelAccTime.Location = new System.Drawing.Point(3, 438);
            this.LabelAccTime.Name = "LabelAccTime";
            this.LabelAccTime.SchemaType = Automation.UI.Controls.SchemaType.Preserve;
            this.LabelAccTime.Size = new System.Drawing.Size(180, 40);
            this.LabelAccTime.Style = LabelStyle.Default;
            this.LabelAccTime.Text = LabelAccTime.Name;
            this.LabelAccTime.TextAlign = ContentAlignment.MiddleLeft;
            //            
            // EditFieldAccTime
            //            
            this.EditFieldAccTime.Location = new System.Drawing.Point(3, 478);
            this.EditFieldAccTime.Name = "EditFieldAccTime";
            this.EditFieldAccTime.ShouldValidateValue = true;
            this.EditFieldAccTime.Size = new System.Drawing.Size(180, 18);
            this.EditFieldAccTime.Text = "";
            this.EditFieldAccTime.TextAlign = HorizontalAlignment.Right;
            this.EditFieldAccTime.ReadOnly = true;
            this.EditFieldAccTime.ShowUnitText = true;
            //            
            // LabelDelayTime
            //            
            this.LabelDelayTime.LabelLines = LabelLine.Two;
            this.LabelDelayTime.Location = new System.Drawing.Point(3, 525);
            this.LabelDelayTime.Name = "LabelDelayTime";
            this.LabelDelayTime.SchemaType = Automation.UI.Controls.SchemaType.Preserve;
            this.LabelDelayTime.Size = new System.Drawing.Size(180, 18);
            this.LabelDelayTime.Style = LabelStyle.Default;
            this.LabelDelayTime.Text = LabelDelayTime.Name;
            this.LabelDelayTime.TextAlign = ContentAlignment.MiddleLeft;
            //            
            // EditFieldDelayTime
            //            
            this.EditFieldDelayTime.Location = new System.Drawing.Point(3, 550);
            this.EditFieldDelayTime.Name = "EditFieldDelayTime";
            this.EditFieldDelayTime.ShouldValidateValue = true;
            this.EditFieldDelayTime.Size = new System.Drawing.Size(180, 18);
            this.EditFieldDelayTime.Text = "";
            this.EditFieldDelayTime.TextAlign = HorizontalAlignment.Right;
            this.EditFieldDelayTime.ReadOnly = true;
            this.EditFieldDelayTime.ShowUnitText = true;
            this.Size = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pictureBoxProfileLimittation);
            this.Controls.Add(this.LabelP2571);
            this.Controls.Add(this.EditFieldP2571);
            this.Controls.Add(this.LabelCalculatedSpeed);
            this.Controls.Add(this.EditFieldCalculatedSpeed);
            this.Controls.Add(this.LabelP1082);
            this.Controls.Add(this.EditFieldP1082);
            this.Controls.Add(this.LabelP2572);
            this.Controls.Add(this.EditFieldP2572);
            this.Controls.Add(this.LabelP2573);
            this.Controls.Add(this.EditFieldP2573);
            this.Controls.Add(this.LabelAccTime);
            this.Controls.Add(this.EditFieldAccTime);
            this.Controls.Add(this.LabelDelayTime);
            this.Controls.Add(this.EditFieldDelayTime);
            this.Name = "TraversingProfileLimitationCtl";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProfileLimittation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldAccTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2573)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2572)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP1082)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldCalculatedSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2571)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
