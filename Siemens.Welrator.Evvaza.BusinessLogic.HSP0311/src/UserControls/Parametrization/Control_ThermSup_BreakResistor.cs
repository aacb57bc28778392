/*
 * Builds the braking resistor's thermal monitoring panel: a resistor box, an energy model box,
 * warning and fault level charts, three parameter edit boxes and the lines joining them.
 * InitializeComponent, run by both constructors, creates and places the controls and sorts the
 * joining controls into base_lines, which no code here hides, and abs_lines, which UpdateUILogic
 * shows or hides. Initialize must come after construction: it sets the texts, fetches the model
 * symbol, binds the three edit boxes and subscribes to the symbol's changes. From then on, each
 * symbol change and each StateChanged call reruns UpdateUILogic, until Dispose removes the
 * handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;

using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

using Label = Siemens.Automation.UI.Controls.Label;
using Panel = Siemens.Automation.UI.Controls.Panel;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    /// <summary>
    /// Panel for the braking resistor's thermal monitoring. The line set in abs_lines is shown only
    /// while the thermal model symbol selects IQEnc.
    /// </summary>
    internal class Control_ThermSup_BreakResistor : UserControlBase, ICustomControlInitialize
    {
        internal override int HelpId { get { return 160004;}}

        /// <summary>
        /// The members are cast from the symbol's numeric value, so their order fixes the mapping:
        /// I2t = 0, I2tExt = 1, IQEnc = 2. Reordering them changes which value shows the extra
        /// lines.
        /// </summary>
        public enum ThmalModelType
        {
            I2t,
            I2tExt,
            IQEnc
        }

        /// <summary>
        /// Stays null until Initialize runs with non-null parameters, which is why UpdateUILogic
        /// and Dispose both test it for null first.
        /// </summary>
        internal Symbol m_ThermalModelType;

        private Label label_motor;
        private Label label_model;
        private Label label_100;
        private Panel panel_errLvl;
        private Panel panel_warnLvl;
        private Label label_errLvl;
        private Label label_warnLvl;

        private TextBox edit_p0034_3;
        private TextBox dummy;
        private TextBox edit_p6023;
        private TextBox edit_p0291_3;

        private Label title_p0034_3;
        private Label title_p6023;
        private Label title_p0291_3;
 
        /// <summary>
        /// InitializeComponent assigns new lists to both fields, so the lists created here are
        /// replaced before any control is added.
        /// </summary>
        private System.Collections.Generic.List<Control> base_lines = new System.Collections.Generic.List<Control>();
        /// <summary>
        /// Holds only the controls whose visibility depends on the thermal model.
        /// </summary>
        private System.Collections.Generic.List<Control> abs_lines = new System.Collections.Generic.List<Control>();

        internal Control_ThermSup_BreakResistor(UserControlFactory factory) : base(factory)
        {
            InitializeComponent();
            BaseInit();
        }

        /// <summary>
        /// Runs the same two build steps as the factory constructor but gives no factory to the
        /// base class.
        /// </summary>
        internal Control_ThermSup_BreakResistor()
        {
            InitializeComponent();
            BaseInit();
        }

        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Layout stays suspended until the texts, bindings and vertical adaptation are all
            // applied, so the panel lays out once.
            this.SuspendLayout();

            // With null parameters nothing is bound and the symbol stays null, so the StateChanged
            // call below only hides abs_lines.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);
                label_motor.Text = new MultiLanguageString("Text_BreakResistor", typeof(Resources.GaNResources)).ToString();
                label_model.Text = new MultiLanguageString("Text_EnergyModel", typeof(Resources.GaNResources)).ToString();
                label_errLvl.Text = new MultiLanguageString("Text_FaultLevel", typeof(Resources.GaNResources)).ToString();
                label_warnLvl.Text = new MultiLanguageString("Text_WarnLevel", typeof(Resources.GaNResources)).ToString();
                label_100.Text = "100%";

                // UpdateUILogic reads this symbol's current value to choose the visible lines.
                m_ThermalModelType = Symbols.GetSymbol(601, 2);

                // The array length must equal the number of bindings created below, which is
                // three.
                PropertyBindingsMDD = new PropertyBindingMDD[3];

                int index = 0;
                // The warning point is the only one of the three bindings left writable; the other
                // two are made read-only below.
                PropertyBindingsMDD[index++] = PropertyBindingMDD.CreatePropertyBinding(this, getPropertyAdapter("Id_p291_WarnPoint_TermBrakingResist"), null, edit_p0291_3, false, -1, -1, false);
                // Only this binding is given a title label; the other two pass null.
                PropertyBindingsMDD[index++] = PropertyBindingMDD.CreatePropertyBinding(true, this, getPropertyAdapter("Id_p34_Breaking_Resistor_extern"), title_p0034_3, edit_p0034_3, -1);
                PropertyBindingsMDD[index++] = PropertyBindingMDD.CreatePropertyBinding(true, this, getPropertyAdapter("Id_p6023_Break_resistance_ambient_temperature"), null, edit_p6023, -1);

                // The read-only flags can only be set after the bindings exist, because the lookup
                // searches PropertyBindingsMDD for the edit control.
                GetPropertyBindingMDDForEdititControl(edit_p0034_3).UIReadOnly = true;
                GetPropertyBindingMDDForEdititControl(edit_p6023).UIReadOnly = true;

                // The handler keeps the optional lines in step with later model changes. Dispose
                // removes it again.
                m_ThermalModelType.ValueChangedEvent += new EventHandler(ThermalModelType_ValueChangedEvent);

                AdaptVertical();
            }

            // This applies the current model's visibility once at start-up, before any change
            // event arrives.
            StateChanged(null, null);
            // Pairs with the SuspendLayout at the top, on both the null and the non-null
            // parameters path.
            this.ResumeLayout();
        }
        private void UpdateUILogic()
        {
            // Change events can still arrive after the panel is disposed. Touching its controls
            // then must be avoided.
            if (this.IsDisposed == true)
            {
                return;
            }

            // With no value set, the model counts as I2t, so the extra lines stay hidden.
            ThmalModelType view = ThmalModelType.I2t;

            if (m_ThermalModelType != null && m_ThermalModelType.CurrentValue != null)
            {
                // A value outside 0 to 2 still casts without error. It never equals IQEnc, so the
                // lines stay hidden.
                view = (ThmalModelType)Convert.ToInt16(m_ThermalModelType.CurrentValue);
            }

            // Only abs_lines change here; base_lines and the edit boxes keep the visibility they
            // already have.
            foreach (Control control in abs_lines)
            {
                // For example, a value of 2 gives IQEnc and shows the lines, while 0 or 1 hides
                // them.
                control.Visible = (view == ThmalModelType.IQEnc);
            }
        }

        private void ThermalModelType_ValueChangedEvent(object sender, EventArgs e)
        {
            UpdateUILogic();
        }

        protected override void StateChanged(object sender, StateEventArg e)
        {
            if (this.IsDisposed == true)
            {
                return;
            }
            // The lines are updated before the base class handles the state change.
            UpdateUILogic();
            base.StateChanged(sender, e);
        }

        protected override void AdaptEditControlWith(Int32 width)
        {
            base.AdaptEditControlWith(width);
            this.SuspendLayout();

            // PropertyBindingsMDD is only set in Initialize when the parameters are non-null.
            if (PropertyBindingsMDD == null)
            {
                return;
            }

            // Passing true makes the layout run at once, after the base class has adjusted the
            // edit widths.
            this.ResumeLayout(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // A new delegate with the same target and method removes the handler added in
                // Initialize. Without this, the symbol keeps the panel alive and calls into it
                // after disposal.
                if (m_ThermalModelType != null)
                {
                    m_ThermalModelType.ValueChangedEvent -= new EventHandler(ThermalModelType_ValueChangedEvent);
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Controls are placed at fixed pixel values or relative to an anchor, so every anchor must
        /// be placed before the controls that depend on it. abs_lines gets one control, the anchor
        /// point built from anchorP_MiddleRight with the arguments 80 and 7; the other anchor
        /// points and all connection lines go to base_lines. Both lists are added to Controls last,
        /// after the labels, panels and edit boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_ThermSup_Motor));

            base_lines = new System.Collections.Generic.List<Control>();
            abs_lines = new System.Collections.Generic.List<Control>();

            //Label
            this.label_motor = new Siemens.Automation.UI.Controls.Label();
            this.label_model = new Siemens.Automation.UI.Controls.Label();
            this.label_100 = new Siemens.Automation.UI.Controls.Label();
            this.label_errLvl = new Siemens.Automation.UI.Controls.Label();
            this.label_warnLvl = new Siemens.Automation.UI.Controls.Label();

            //Panel
            this.panel_errLvl = new Siemens.Automation.UI.Controls.Panel();
            this.panel_warnLvl = new Siemens.Automation.UI.Controls.Panel();

            //TextBox
            this.edit_p0034_3 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p6023 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p0291_3 = new Siemens.Automation.UI.Controls.TextBox();

            //Label
            this.title_p0034_3 = new Siemens.Automation.UI.Controls.Label();
            this.title_p6023 = new Siemens.Automation.UI.Controls.Label();
            this.title_p0291_3 = new Siemens.Automation.UI.Controls.Label();

            this.SuspendLayout();

            dummy = new Siemens.Automation.UI.Controls.TextBox();
            this.dummy.Size = new Size(0, 0);
            this.dummy.Location = new System.Drawing.Point(10, 10);

            this.label_100.AutoSize = true;
            this.label_100.Location = new Point(570, 80);

            this.label_motor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_motor.Location = new Point(30, 95);
            this.label_motor.Size = new Size(180, 45);
            this.label_motor.TextAlign = ContentAlignment.MiddleCenter;

            this.label_model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_model.TextAlign = ContentAlignment.MiddleCenter;
            this.label_model.Width = 200;
            AnchorControl(this.label_model, this.label_motor, ContentAlignment.MiddleRight, 90);

            this.panel_errLvl.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.chart_hysterese;
            this.panel_errLvl.BackgroundImageLayout = ImageLayout.Center;
            this.panel_errLvl.Location = new Point(630, 60);
            this.panel_errLvl.Size = new Size(74, 30);

            this.panel_warnLvl.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.chart_hysterese;
            this.panel_warnLvl.BackgroundImageLayout = ImageLayout.Center;
            this.panel_warnLvl.Location = new Point(630, 140);
            this.panel_warnLvl.Size = new Size(74, 30);

            //InitializeComponent (TextBox)
            InitializeAnchorTextBox(this.edit_p0291_3, this.panel_warnLvl, ContentAlignment.BottomLeft, 55, 2, 18);
            InitializeAnchorTextBox(this.edit_p6023, this.panel_errLvl, ContentAlignment.BottomLeft, 55, 2, 18);

            //Line and AnchorPoints to settig distances
            System.Windows.Forms.Control anchorP_MiddleRight = CreateAnchorPoint(this.label_motor, ContentAlignment.MiddleRight, 350, 11);
            //Base Lines
            base_lines.Add(anchorP_MiddleRight);
            System.Windows.Forms.Control anchorP_MiddleLeft_30 = CreateAnchorPoint(anchorP_MiddleRight, ContentAlignment.MiddleLeft, 30, 7);
            base_lines.Add(anchorP_MiddleLeft_30);
            InitializeAnchorTextBox(this.edit_p0034_3, anchorP_MiddleLeft_30, ContentAlignment.TopCenter, 60, 60, 18);

            base_lines.AddRange(CreateConnectionLine(this.label_motor, anchorP_MiddleRight));
            base_lines.AddRange(CreateConnectionLine(anchorP_MiddleRight, this.panel_errLvl));
            base_lines.AddRange(CreateConnectionLine(anchorP_MiddleRight, this.panel_warnLvl));
            base_lines.AddRange(CreateConnectionLine(anchorP_MiddleLeft_30, this.edit_p0034_3));

            //Abs Lines
            System.Windows.Forms.Control anchorP_MiddleLeft_80 = CreateAnchorPoint(anchorP_MiddleRight, ContentAlignment.MiddleLeft, 80, 7);
            abs_lines.Add(anchorP_MiddleLeft_80);

            //InitializeComponent (Label)
            InitializeAnchorLabel(this.label_errLvl, this.panel_errLvl, ContentAlignment.TopLeft, 150, 16, 2);
            InitializeAnchorLabel(this.label_warnLvl, this.panel_warnLvl, ContentAlignment.TopLeft, 150, 16, 2);
            InitializeAnchorLabel(this.title_p0034_3, this.edit_p0034_3, ContentAlignment.MiddleLeft, 150, 16, 2);

            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            //Add Controls  
            this.Controls.Add(this.label_motor);
            this.Controls.Add(this.label_model);

            this.Controls.Add(this.dummy);
            this.Controls.Add(this.label_errLvl);
            this.Controls.Add(this.label_warnLvl);
            this.Controls.Add(this.panel_errLvl);
            this.Controls.Add(this.panel_warnLvl);
            this.Controls.Add(this.edit_p0034_3);
            this.Controls.Add(this.edit_p6023);
            this.Controls.Add(this.edit_p0291_3);
            
            this.Controls.Add(this.title_p0034_3);
            this.Controls.Add(this.title_p6023);
            this.Controls.Add(this.title_p0291_3);
            
            this.Controls.Add(this.label_100);

            this.Controls.AddRange(abs_lines.ToArray());
            this.Controls.AddRange(base_lines.ToArray());

            this.Size = new System.Drawing.Size(642, 148);
            this.ResumeLayout(false);
        }
    }
}
