/*
 * Shows four symbol values, numbered 2690 to 2693, as read-only label and text box pairs.
 * InitializeComponent creates and places the controls. Initialize binds each pair to its symbol
 * and replaces the placeholder label texts with localized resources. StateChanged rewrites every
 * text box from the symbol's current value, passing IsOnline to choose how it is read. Initialize
 * ends by calling StateChanged, so the boxes are filled as soon as setup finishes.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.DirectSetpointSpecification
{
    internal class MDIFixedSetPointConfigCtl : UserControlBase
    {
        #region Initialization and Construction Services
        /// <summary>
        /// Each label and text box pair carries the number of the symbol it shows.
        /// </summary>
        private Label LabelP2690;
        private TextBox EditFieldP2690;
        private Label LabelP2691;
        private TextBox EditFieldP2691;
        private Label LabelP2692;
        private TextBox EditFieldP2692;
        private Label LabelP2693;
        private TextBox EditFieldP2693;
        internal override int HelpId
        {
            get
            {
                return 160018;
            }
        }

        /// <summary>
        /// Creates the controls and binds them in one step, all inside a single layout suspension.
        /// </summary>
        public MDIFixedSetPointConfigCtl(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            this.SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            this.Initialize(propertyContainer, parameters);
            this.ResumeLayout();
        }

        /// <summary>
        /// Creates the controls only, so no bindings exist and the labels show their control names
        /// until Initialize is called.
        /// </summary>
        public MDIFixedSetPointConfigCtl()
        {
            this.SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            this.ResumeLayout();
        }

        public void Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            SuspendLayout();
            // With null parameters the bindings and localized labels are skipped, but StateChanged
            // below still runs.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);
                Symbol sMDIFixedSetpoint1FFWT = Symbols.getSymbol(2, 2690);
                Symbol sMDIFixedSetpoint2FFWT = Symbols.getSymbol(2, 2691);
                Symbol sMDIFixedSetpoint1MDITimeElementActValue = Symbols.getSymbol(2, 2692);
                Symbol sMDIFixedSetpoint2MDITimeElementActValue = Symbols.getSymbol(2, 2693);

                // index is pre-incremented, so the bindings land in slots 0 to 3 in the order
                // 2690, 2691, 2692, 2693. Adding a fifth pair also means enlarging the array to 5.
                int index = 0;
                PropertyBindings = new PropertyBinding[4];
                PropertyBindings[index] = PropertyBinding.CreatePropertyBinding(this,
                    sMDIFixedSetpoint1FFWT,
                    LabelP2690, EditFieldP2690);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this,
                    sMDIFixedSetpoint2FFWT,
                    LabelP2691, EditFieldP2691);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this,
                    sMDIFixedSetpoint1MDITimeElementActValue,
                    LabelP2692, EditFieldP2692);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this,
                    sMDIFixedSetpoint2MDITimeElementActValue,
                    LabelP2693, EditFieldP2693);

                // All four bindings are read-only in the UI, matching the ReadOnly text boxes set
                // in InitializeComponent.
                PropertyBindings[0].UIReadOnly = PropertyBindings[1].UIReadOnly = PropertyBindings[2].UIReadOnly 
                    = PropertyBindings[3].UIReadOnly = true;


                // Replaces each label's placeholder text, which InitializeComponent set to the
                // label's Name.
                LabelP2690.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_Label2690).ToString();
                LabelP2691.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_Label2691).ToString();
                LabelP2692.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_Label2692).ToString();
                LabelP2693.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_Label2693).ToString();

                AdaptVertical();
            }
            // Fills the text boxes right away instead of waiting for a state change.
            StateChanged(null, null);
            ResumeLayout();
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Each state change replaces the whole text of all four boxes with the symbol's current
        /// value.
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            base.StateChanged(sender, e);

            EditFieldP2690.Text = Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2690, IsOnline).ToString();
            EditFieldP2691.Text = Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2691, IsOnline).ToString();
            EditFieldP2692.Text = Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2692, IsOnline).ToString();
            EditFieldP2693.Text = Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2693, IsOnline).ToString();
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Each label sits at x 100 with its text box 20 pixels below it. The pairs start at y 40,
        /// 95, 155 and 215, inside a 400 by 300 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (MDIFixedSetPointConfigCtl));
            this.LabelP2690 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2690 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2691 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2691 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2692 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2692 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2693 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2693 = new Siemens.Automation.UI.Controls.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2690)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2691)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2692)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2693)).BeginInit();

            this.LabelP2690.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2690.Location = new System.Drawing.Point(100, 40);
            this.LabelP2690.Name = "LabelP2690";
            this.LabelP2690.SchemaType = Siemens.Automation.UI.Controls.SchemaType.SchemaDefault;
            this.LabelP2690.Size = new System.Drawing.Size(150, 18);
            this.LabelP2690.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelText;
            this.LabelP2690.Text = this.LabelP2690.Name;
            this.LabelP2690.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EditFieldP2690.Location = new System.Drawing.Point(100, 60);
            this.EditFieldP2690.Name = "EditFieldP2690";
            this.EditFieldP2690.ShouldValidateValue = true;
            this.EditFieldP2690.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2690.Text = "";
            this.EditFieldP2690.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditFieldP2690.ReadOnly = true;
            this.EditFieldP2690.ShowUnitText = true;
            this.LabelP2691.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2691.Location = new System.Drawing.Point(100, 95);
            this.LabelP2691.Name = "LabelP2691";
            this.LabelP2691.SchemaType = Siemens.Automation.UI.Controls.SchemaType.SchemaDefault;
            this.LabelP2691.Size = new System.Drawing.Size(150, 18);
            this.LabelP2691.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelText;
            this.LabelP2691.Text = this.LabelP2691.Name;
            this.LabelP2691.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EditFieldP2691.Location = new System.Drawing.Point(100, 115);
            this.EditFieldP2691.Name = "EditFieldP2691";
            this.EditFieldP2691.ShouldValidateValue = true;
            this.EditFieldP2691.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2691.Text = "";
            this.EditFieldP2691.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditFieldP2691.ReadOnly = true;
            this.EditFieldP2691.ShowUnitText = true;
            this.LabelP2692.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2692.Location = new System.Drawing.Point(100, 155);
            this.LabelP2692.Name = "LabelP2692";
            this.LabelP2692.SchemaType = Siemens.Automation.UI.Controls.SchemaType.SchemaDefault;
            this.LabelP2692.Size = new System.Drawing.Size(150, 18);
            this.LabelP2692.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelText;
            this.LabelP2692.Text = this.LabelP2692.Name;
            this.LabelP2692.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EditFieldP2692.Location = new System.Drawing.Point(100, 175);
            this.EditFieldP2692.Name = "EditFieldP2692";
            this.EditFieldP2692.ShouldValidateValue = true;
            this.EditFieldP2692.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2692.Text = "";
            this.EditFieldP2692.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditFieldP2692.ReadOnly = true;
            this.EditFieldP2692.ShowUnitText = true;
            this.LabelP2693.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2693.Location = new System.Drawing.Point(100, 215);
            this.LabelP2693.Name = "LabelP2693";
            this.LabelP2693.SchemaType = Siemens.Automation.UI.Controls.SchemaType.SchemaDefault;
            this.LabelP2693.Size = new System.Drawing.Size(150, 18);
            this.LabelP2693.Style = Siemens.Automation.UI.Controls.LabelStyle.LabelText;
            this.LabelP2693.Text = this.LabelP2693.Name;
            this.LabelP2693.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EditFieldP2693.Location = new System.Drawing.Point(100, 235);
            this.EditFieldP2693.Name = "EditFieldP2693";
            this.EditFieldP2693.ShouldValidateValue = true;
            this.EditFieldP2693.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2693.Text = "";
            this.EditFieldP2693.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditFieldP2693.ReadOnly = true;
            this.EditFieldP2693.ShowUnitText = true;
            this.Size = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.LabelP2690);
            this.Controls.Add(this.EditFieldP2690);
            this.Controls.Add(this.LabelP2691);
            this.Controls.Add(this.EditFieldP2691);
            this.Controls.Add(this.LabelP2692);
            this.Controls.Add(this.EditFieldP2692);
            this.Controls.Add(this.LabelP2693);
            this.Controls.Add(this.EditFieldP2693);
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2690)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2691)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2692)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2693)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
