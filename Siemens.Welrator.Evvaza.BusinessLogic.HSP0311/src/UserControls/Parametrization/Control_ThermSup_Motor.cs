/*
 * Builds a motor thermal-supervision diagram: a motor box and a model label are joined by
 * connection lines to fault-level and warning-level panels, with edit fields bound to drive
 * parameters. The constructors lay out the controls and call BaseInit. Initialize, called with a
 * property container, then sets the localized texts, creates three property bindings, looks up the
 * thermal-model symbol and subscribes to its changes. The symbol's change event and every state
 * change both go through UpdateUILogic, which shows the abs_lines controls only for the IQEnc
 * model. Dispose removes the subscription again.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics;
using System.ComponentModel;
using Siemens.Automation.UI.Controls;
using System.Drawing;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using Panel = Siemens.Automation.UI.Controls.Panel;
using Control = System.Windows.Forms.Control;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    class Control_ThermSup_Motor : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// Thermal-model symbol fetched in Initialize; it stays null when Initialize ran with null
        /// parameters, and UpdateUILogic then falls back to I2t.
        /// </summary>
        internal SymbolProvider.Symbol m_ThermalModelType;

        private Label label_motor;
        private Label label_model;
        private Label label_100;
        private Panel panel_errLvl;
        private Panel panel_warnLvl;
        private Label label_errLvl;
        private Label label_warnLvl;
        private TextBox dummy;
        private ComboBox edit_p0601;
        private TextBox edit_p0034_0;
        private TextBox edit_p0291_0;
        private Label title_p0601;
        private Label title_p0034_0;
        private Label title_p0291_0;
        /// <summary>
        /// Anchor points and connection lines that are added to Controls and never shown or hidden
        /// by UpdateUILogic.
        /// </summary>
        private List<Control> base_lines;
        /// <summary>
        /// Controls whose visibility UpdateUILogic switches on only for IQEnc; at present this
        /// holds only the absolute anchor point.
        /// </summary>
        private List<Control> abs_lines;

        #region Enums
		
        /// <summary>
        /// Enum that defines our state
        /// </summary>
        public enum ThmalModelType
        {
            /// <summary>
            /// Heatmodel is equivalent to the I2t-model.
            /// </summary>
            I2t,

            /// <summary>
            /// Heatmodel is equivalent to the I2t-model with external cooling.
            /// </summary>
            I2tExt,

            /// <summary>
            /// Heatmodel is an absolute model.
            /// </summary>
            IQEnc
        };

        #endregion Enums

        #region Override Properties

        /// <summary>
        /// Return help context number for this usercontrol
        /// </summary>
        internal override int HelpId
        {
            get
            {
                return 160004;
            }
        }
        #endregion Override Properties
        
        #region Constructors
        /// <summary>
        /// Consructor of user control. This is called by the UserControlFactory.
        /// DesignTime-Mode;
        /// </summary>
        /// <param name="factory">UserControlFactory</param>
        internal Control_ThermSup_Motor(UserControlFactory factory)
            : base(factory)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            BaseInit();
        }

        /// <summary>
        /// Consructor of user control. This is called from outer world e.g. WizardTemplate
        /// Runtime-Code;
        /// </summary>
        internal Control_ThermSup_Motor()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            BaseInit();
        }
        #endregion Constructors

        #region ICustomControlInitialize Members
        /// <summary>
        /// The initialize method is called automatically as the user control
        /// is loaded. Use this method to bind the properties of the control
        /// to the properties of the application.
        /// </summary>
        /// <param name="propertyContainer">
        /// Container with business object properties.
        /// PropertyContainer delivers the application properties.
        /// </param>
        /// <param name="parameters">
        /// A collection of parameters
        /// </param>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Paired with the ResumeLayout at the end, so the many text, binding and visibility
            // changes below cause a single layout pass.
            SuspendLayout();
            // With null parameters no texts, bindings or subscription are set up; only the
            // StateChanged call below still runs.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                // set localized texts
                label_motor.Text = new MultiLanguageString("Text_Motor", typeof(GaNResources)).ToString();
                label_model.Text = new MultiLanguageString("Text_TemperatureModel", typeof(GaNResources)).ToString();
                label_errLvl.Text = new MultiLanguageString("Text_FaultLevel", typeof(GaNResources)).ToString();
                label_warnLvl.Text = new MultiLanguageString("Text_WarnLevel", typeof(GaNResources)).ToString();
                label_100.Text = "100%";
                // p0601 - thermal model motor (ExpertList)
                m_ThermalModelType = Symbols.GetSymbol(601, 2);

                // Init E/A-Felder
                PropertyBindingsMDD = new PropertyBindingMDD[3];
                // p0601
                int ControlID = 0;
                // ControlID is post-incremented, so the three bindings fill slots 0, 1 and 2; a
                // new binding needs the array size raised as well, or the assignment throws
                // IndexOutOfRangeException.
                PropertyBindingsMDD[ControlID++] = PropertyBindingMDD.CreatePropertyBinding(this,
                    getPropertyAdapter("Id_p601_Thermal_Modell"),
                    title_p0601,
                    edit_p0601,
                    false, -1, -1, false);
                // The warning-level binding passes null for its title label, so title_p0291_0 gets
                // no binding of its own.
                PropertyBindingsMDD[ControlID++] = PropertyBindingMDD.CreatePropertyBinding(this,
                    getPropertyAdapter("Id_p291_WarnPoint_TermMotor"),
                    null,
                    edit_p0291_0,
                    false, -1, -1, false);
                PropertyBindingsMDD[ControlID++] = PropertyBindingMDD.CreatePropertyBinding(
                    true,
                    this,
                    getPropertyAdapter("Id_p34_Thermal_Motor_utilization"),
                    title_p0034_0,
                    edit_p0034_0,
                    -1);

               /***************************************************************
                * Behaviour
                ***************************************************************/
                GetPropertyBindingMDDForEdititControl(edit_p0601).UIReadOnly = true;
                // The lookup finds bindings by their edit control, so it must come after the
                // bindings are created; the model combo box and the utilization field become
                // read-only, while the warning level stays editable.
                GetPropertyBindingMDDForEdititControl(edit_p0034_0).UIReadOnly = true;

                // set model type first to be inited before the control is displayed
                m_ThermalModelType.ValueChangedEvent += new EventHandler(ThermalModelType_ValueChangedEvent);
                AdaptVertical();
            }
            // Runs even when parameters are null, so the abs_lines visibility is set before the
            // control is first shown.
            StateChanged(null, null);   // Init-Call, damit wir auch beim ersten Mal permanentes Refreshing bekommen

            ResumeLayout();
        }


        #endregion ICustomControlInitialize Members
        
        #region private members
        private void UpdateUILogic()
        {
            // The symbol event can reach a disposed control; returning here avoids touching
            // released child controls.
            if (this.IsDisposed)
            {
                return;
            }

            // Default used when the symbol or its value is missing, which hides the abs_lines
            // controls.
            ThmalModelType SelectedItem = ThmalModelType.I2t;
            if (m_ThermalModelType != null && m_ThermalModelType.CurrentValue != null)
            {
                // The raw value is cast straight to the enum, for example 2 becomes IQEnc and
                // shows the lines, while 0 or 1 hides them; a value outside 0..2 is not any named
                // member and also hides them.
                SelectedItem = (ThmalModelType)Convert.ToInt16(m_ThermalModelType.CurrentValue);
            }

            // Only abs_lines is switched; base_lines stays visible for every model.
            foreach (Control line in abs_lines)
            {
                line.Visible = SelectedItem == ThmalModelType.IQEnc;
            }
        }

        /// <summary>
        /// Thermal model type has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalModelType_ValueChangedEvent(object sender, EventArgs e)
        {
            // Visibility depends only on the current symbol value, so a change simply reruns the
            // whole update.
            UpdateUILogic();
        }

        /// <summary>
        /// React on different stateEvents here
        /// </summary>
        /// <param name="sender">Ignored</param>
        /// <param name="e">Contains new toplevel state</param>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            // Skips both the visibility update and the base call once the control is disposed.
            if (this.IsDisposed)
            {
                return;
            }

            // Visibility is adjusted before base.StateChanged, so the base handling runs against
            // the updated layout.
            UpdateUILogic();

            // ALWAYS CALL BASE!
            base.StateChanged(sender, e);
        }

        /// <summary>
        /// react if edit control width was modified
        /// </summary>
        /// <param name="width">new default width</param>
        protected override void AdaptEditControlWith(int width)
        {
            // The base class does the resizing; this override only adds a suspend/resume pair
            // around it and forces a layout pass once bindings exist.
            base.AdaptEditControlWith(width);

            SuspendLayout();

            if (this.PropertyBindingsMDD == null)
            {
                return;
            }
            // Passing true makes the pending layout run at once rather than on the next layout
            // event.
            ResumeLayout(true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The symbol exists only after Initialize ran with parameters, so unsubscribing
                // without this check could throw NullReferenceException.
                if (m_ThermalModelType != null)
                {
                    // A new delegate removes the earlier one because delegates compare equal by
                    // target and method.
                    m_ThermalModelType.ValueChangedEvent -= new EventHandler(ThermalModelType_ValueChangedEvent);
                }

                base.Dispose(disposing);
            }
        }
        #endregion private members

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_ThermSup_Motor));
            this.dummy = new TextBox();
            this.base_lines = new List<Control>();
            this.abs_lines = new List<Control>();
            Control junctionPoint, motorPoint, utilizationPoint, absolutePoint;
            this.label_motor = new Label();
            this.label_model = new Label();
            this.label_100 = new Label();
            this.label_errLvl = new Label();
            this.label_warnLvl = new Label();
            this.panel_errLvl = new Panel();
            this.panel_warnLvl = new Panel();
            this.edit_p0601 = new ComboBox();
            this.edit_p0034_0 = new TextBox();
            this.edit_p0291_0 = new TextBox();
            this.title_p0601 = new Label();
            this.title_p0034_0 = new Label();
            this.title_p0291_0 = new Label();
            this.SuspendLayout();
            // 
            // dummy
            // 
            this.dummy.Size = new Size(0, 0);
            // 
            // label_100
            // 
            this.label_100.AutoSize = true;
            this.label_100.Location = new Point(500, 80);
            //
            // label_motor
            //
            this.label_motor.BorderStyle = BorderStyle.FixedSingle;
            this.label_motor.Location = new System.Drawing.Point(30, 95);
            this.label_motor.Size = new Size(110, 45);
            this.label_motor.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_model
            //
            this.label_model.BorderStyle = BorderStyle.FixedSingle;
            this.label_model.TextAlign = ContentAlignment.MiddleCenter;
            this.label_model.Width = 200;
            AnchorControl(this.label_model, this.label_motor, ContentAlignment.MiddleRight, 90);
            //
            // panel_errLvl
            //
            this.panel_errLvl.BackgroundImage = Properties.Resources.chart_hysterese;
            this.panel_errLvl.BackgroundImageLayout = ImageLayout.Center;
            this.panel_errLvl.Location = new Point(580, 60);
            this.panel_errLvl.Size = new Size(74, 30);
            //
            // panel_warnLvl
            //
            this.panel_warnLvl.BackgroundImage = Properties.Resources.chart_hysterese;
            this.panel_warnLvl.BackgroundImageLayout = ImageLayout.Center;
            this.panel_warnLvl.Location = new Point(580, 140);
            this.panel_warnLvl.Size = new Size(74, 30);

            // 
            // edit_p0601
            // 
            InitializeComboBox(edit_p0601, 200, 0, 350, 18);
            // 
            // edit_p0291_0
            // 
            InitializeAnchorTextBox(edit_p0291_0, this.panel_warnLvl, ContentAlignment.BottomLeft, 55, 2, 18);
            junctionPoint = CreateAnchorPoint(label_motor, ContentAlignment.MiddleRight, 350, 11);
            motorPoint = CreateAnchorPoint(label_motor, ContentAlignment.MiddleRight, 45, 7);
            utilizationPoint = CreateAnchorPoint(junctionPoint, ContentAlignment.MiddleLeft, 30, 7);
            absolutePoint = CreateAnchorPoint(junctionPoint, ContentAlignment.MiddleLeft, 50, 7);
            // 
            // edit_p0034_0
            // 
            InitializeAnchorTextBox(edit_p0034_0, utilizationPoint, ContentAlignment.TopCenter, 60, 45, 18);
            //setup control lines
            base_lines.Add(junctionPoint);
            base_lines.Add(motorPoint);
            base_lines.Add(utilizationPoint);
            base_lines.AddRange(CreateConnectionLine(label_motor, junctionPoint, false, false));
            base_lines.AddRange(CreateConnectionLine(junctionPoint, panel_errLvl, false, false));
            base_lines.AddRange(CreateConnectionLine(junctionPoint, panel_warnLvl, false, false));
            base_lines.AddRange(CreateConnectionLine(utilizationPoint, edit_p0034_0, false, false));
            abs_lines.Add(absolutePoint);
            // 
            // label_errLvl
            // 
            InitializeAnchorLabel(this.label_errLvl, this.panel_errLvl, ContentAlignment.TopLeft, 150, 16, 2);
            // 
            // label_warnLvl
            // 
            InitializeAnchorLabel(this.label_warnLvl, this.panel_warnLvl, ContentAlignment.TopLeft, 150, 16, 2);
            // 
            // title_p0601
            // 
            InitializeAnchorLabel(this.title_p0601, this.edit_p0601, ContentAlignment.MiddleLeft, 150, 16, 2);
            // 
            // title_p0034_0
            // 
            InitializeAnchorLabel(this.title_p0034_0, this.edit_p0034_0, ContentAlignment.MiddleLeft, 150, 16, 2);
            // 
            // Control_ThermSup_Motor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.label_motor);
            this.Controls.Add(this.label_model);
            this.Controls.Add(this.label_errLvl);
            this.Controls.Add(this.label_warnLvl);
            this.Controls.Add(this.panel_errLvl);
            this.Controls.Add(this.panel_warnLvl);
            this.Controls.Add(this.edit_p0601);
            this.Controls.Add(this.dummy);
            this.Controls.Add(this.edit_p0034_0);
            this.Controls.Add(this.edit_p0291_0);
            this.Controls.Add(this.title_p0601);
            this.Controls.Add(this.title_p0034_0);
            this.Controls.Add(this.title_p0291_0);
            this.Controls.Add(this.label_100);
            this.Controls.AddRange(this.abs_lines.ToArray());
            this.Controls.AddRange(this.base_lines.ToArray());
            this.Size = new System.Drawing.Size(642, 148);
            this.ResumeLayout(false);
        }
        #endregion Designer generated code
    }
}
