/*
 * A Windows Forms user control that edits two bound parameter symbols: a numeric text field with a
 * length unit, and a check box whose state drives an LED and a switch picture. The constructors
 * only build the designer layout and call BaseInit. Binding, localized texts and the first LED
 * update happen in Initialize, and only when it receives parameters. The one stored symbol links
 * that call to Dispose, which removes the value-changed handler Initialize attached.
 */
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using LED = Siemens.Automation.UI.Controls.LED;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.MechanicalSystem
{
    #region Class definition
    /// <summary>
    /// Class of the ModuloCtl
    /// </summary>
    internal class ModuloCtl : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// Kept as a field so that Dispose can unsubscribe from the same symbol instance; the 29246
        /// symbol is used only for binding and is not stored.
        /// </summary>
        private Symbol m_P29245Symbol;                          // Parametersymbol CheckBox
        private Siemens.Automation.UI.Controls.Label Label29246;                               // label Parameternummer
        private Siemens.Automation.UI.Controls.TextBox EditField29246;                         // TextBox Parameter
        private Siemens.Automation.UI.Controls.Label LabelInactive;
        private Siemens.Automation.UI.Controls.CheckBox EditField29245;
        private LED LED2684_9;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxSwitchBox;
        private LineControl lineControl1;
        private LineControl lineControl2;
        private LineControl lineControl3;
        private LineControl lineControl4;
        private LineControl lineControl5;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxGraph;

        internal override int HelpId => 160008;

        /// <summary>
        /// internal constructor with factory
        /// </summary>
        internal ModuloCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Layout stays suspended through DPI scaling and designer setup, so it is recalculated
            // once at ResumeLayout.
            SuspendLayout();

            // Scaling is applied to the control itself before InitializeComponent creates and adds
            // the child controls.
            DpiWrapper.ApplyDpiScaling(this);

            InitializeComponent();

            BaseInit();
            ResumeLayout();
        }


        /// <summary>
        /// internal parameterless constructor
        /// </summary>
        internal ModuloCtl()
        {
            // This constructor takes no factory and skips both the DPI scaling and the
            // SuspendLayout/ResumeLayout pair that the factory constructor uses.
            InitializeComponent();
            BaseInit();
        }


        /// <summary>
        /// initialisation (one time at startup)
        /// </summary>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // This is paired with the ResumeLayout at the end, which runs on both the binding path
            // and the hibernation path.
            SuspendLayout();
            // initialisation isn't executed again after hibernation 
            if (parameters != null)
            {
                // initialise base
                baseInitialize(propertyContainer, parameters);

                // get symbols
                m_P29245Symbol = Symbols.getSymbol(2, 29245);

                //now bind the parameters to the UserControl
                PropertyBindings = new PropertyBinding[2];
                // The array holds exactly two bindings; adding a binding means enlarging it as
                // well.
                int indexPropertyBinding = 0;
                // The numeric field is bound to a symbol fetched inline, because nothing later
                // needs that symbol again.
                PropertyBindings[indexPropertyBinding] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29246), Label29246, EditField29246, null, true, false, -1, -1);
                PropertyBindings[++indexPropertyBinding] = PropertyBinding.CreatePropertyBinding(this, m_P29245Symbol, Label29246, EditField29245, null, true, false, -1, -1);

                Label29246.Text = (new MultiLanguageString("Text_Label29246", typeof(V90PNResources))).ToString();
                EditField29245.Text = (new MultiLanguageString("Text_Label29245", typeof(V90PNResources))).ToString();
                LabelInactive.Text = (new MultiLanguageString("Text_LabelInvalid", typeof(V90PNResources))).ToString();

                EditField29246.UnitText = (MultiLanguageString)new MultiLanguageString("Text_LengthUnit", typeof(V90PNResources)).ToString();

                // The designer creates the LED disabled; it is enabled only once the bindings
                // exist.
                LED2684_9.Enabled = true;
                // Sets the LED and switch from the bound value before any change events arrive.
                StatusCheck();

                // Keeps the LED and switch picture in step with later parameter changes, not only
                // the initial value; this handler is removed again in Dispose.
                m_P29245Symbol.ValueChangedEvent += EditField29245_CheckedChanged;

                // This is called only on the binding pass, after the localized texts and the unit
                // text have been assigned.
                AdaptVertical();
            }
            // Runs even when parameters is null, so the state is refreshed after hibernation
            // without binding again.
            StateChanged(null, null);
            ResumeLayout();
        }


        /// <summary>
        /// Check marker to activate module correction
        /// </summary>
        private void EditField29245_CheckedChanged(object sender, EventArgs e)
        {
            // The handler ignores its arguments and reads the check box itself, so the LED
            // reflects whatever the check box shows when the symbol event fires.
            StatusCheck();
        }


        /// <summary>
        /// Sets LED and switch image depending on the check box state
        /// </summary>
        private void StatusCheck()
        {
            // Checked shows the LED on with the closed switch image, unchecked shows it off with
            // the open one.
            if (EditField29245.Checked == true)
            {
                // Each change passes the resource image through DpiWrapper before assigning it, so
                // the switch picture matches the scaling of the rest of the control.
                LED2684_9.State = true;
                PictureBoxSwitchBox.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_1_unten_mirror);
            }
            else
            {
                LED2684_9.State = false;
                PictureBoxSwitchBox.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.switch_1_0_unten_mirror);
            }
        }


        /// <summary>
        /// The handler is removed before base disposal because the symbol's event keeps a delegate
        /// that points at this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The symbol stays null when Initialize never ran with parameters, so there is
                // nothing to unsubscribe then.
                if (m_P29245Symbol != null)
                { m_P29245Symbol.ValueChangedEvent -= EditField29245_CheckedChanged; }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates, places and adds every child control, with BeginInit/EndInit around the controls
        /// that support it. The graph picture is set once here, but the switch picture is left
        /// empty until StatusCheck runs. ResumeLayout(false) defers the layout pass to the caller's
        /// ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuloCtl));
            this.lineControl1 = new LineControl();
            this.lineControl2 = new LineControl();
            this.lineControl3 = new LineControl();
            this.lineControl4 = new LineControl();
            this.lineControl5 = new LineControl();
            this.Label29246 = new Siemens.Automation.UI.Controls.Label();
            this.EditField29246 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelInactive = new Siemens.Automation.UI.Controls.Label();
            this.EditField29245 = new Siemens.Automation.UI.Controls.CheckBox();
            this.LED2684_9 = new Siemens.Automation.UI.Controls.LED();
            this.PictureBoxSwitchBox = new Siemens.Automation.UI.Controls.PictureBox();
            this.PictureBoxGraph = new Siemens.Automation.UI.Controls.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.EditField29246)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxSwitchBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // LED2684_9 
            // 
            this.LED2684_9.Location = new System.Drawing.Point(242, 122);
            this.LED2684_9.Name = "LED2684_9";

            this.LED2684_9.Size = new System.Drawing.Size(14, 14);
            this.LED2684_9.ToolTipRequired = true;
            // 
            // EditField29245 
            // 
            this.EditField29245.Location = new System.Drawing.Point(22, 120);

            this.EditField29245.Size = new System.Drawing.Size(210, 25);
            // 
            // LabelInactive 
            // 
            this.LabelInactive.Location = new System.Drawing.Point(165, 42);
            this.LabelInactive.Size = new System.Drawing.Size(50, 18);
            //
            // lineControl1
            //
            this.lineControl1.EndLineCap = LineCap.Butt;
            this.lineControl1.EndPoint = new System.Drawing.Point(73, 5);
            this.lineControl1.LineStyle = LineStyle.Continuous;
            this.lineControl1.Location = new System.Drawing.Point(200,125);
            this.lineControl1.Name = "lineControl1";
            this.lineControl1.Size = new System.Drawing.Size(110, 10);
            this.lineControl1.StartLineCap = LineCap.Butt;
            this.lineControl1.StartPoint = new System.Drawing.Point(5, 5);
            this.lineControl1.BringToFront();
            this.lineControl1.TabIndex = 0;
            //
            // lineControl2
            //
            this.lineControl2.EndLineCap = LineCap.Butt;
            this.lineControl2.EndPoint = new System.Drawing.Point(5, 86);
            this.lineControl2.LineStyle = LineStyle.Continuous;
            this.lineControl2.Location = new System.Drawing.Point(263, 50);
            this.lineControl2.Name = "lineControl2";
            this.lineControl2.Size = new System.Drawing.Size(10, 91);
            this.lineControl2.StartLineCap = LineCap.Butt;
            this.lineControl2.StartPoint = new System.Drawing.Point(5, 5);
            this.lineControl2.BringToFront();
            //
            // lineControl3
            //
            this.lineControl3.EndLineCap = LineCap.Butt;
            this.lineControl3.EndPoint = new System.Drawing.Point(75, 5);
            this.lineControl3.LineStyle = LineStyle.Dotted;
            this.lineControl3.Location = new System.Drawing.Point(180, 25);
            this.lineControl3.Name = "lineControl3";
            this.lineControl3.Size = new System.Drawing.Size(80, 30);
            this.lineControl3.StartLineCap = LineCap.Butt;
            this.lineControl3.StartPoint = new System.Drawing.Point(5, 5);
            this.lineControl3.BringToFront();
            //
            // lineControl4
            //
            this.lineControl4.EndLineCap = LineCap.Butt;
            this.lineControl4.EndPoint = new System.Drawing.Point(75, 5);
            this.lineControl4.LineStyle = LineStyle.Dotted;
            this.lineControl4.Location = new System.Drawing.Point(190, 48);
            this.lineControl4.Name = "lineControl4";
            this.lineControl4.Size = new System.Drawing.Size(60, 30);
            this.lineControl4.StartLineCap = LineCap.Butt;
            this.lineControl4.StartPoint = new System.Drawing.Point(5, 5);
            this.lineControl4.BringToFront();
            //
            // lineControl5
            //
            this.lineControl5.EndLineCap = LineCap.Butt;
            this.lineControl5.EndPoint = new System.Drawing.Point(75, 5);
            this.lineControl5.LineStyle = LineStyle.Dotted;
            this.lineControl5.Location = new System.Drawing.Point(270, 35);
            this.lineControl5.Name = "lineControl5";
            this.lineControl5.Size = new System.Drawing.Size(80, 30);
            this.lineControl5.StartLineCap = LineCap.Butt;
            this.lineControl5.StartPoint = new System.Drawing.Point(5, 5);
            this.lineControl5.BringToFront();
            // 
            // Label29246 
            //
            this.Label29246.LabelLines = LabelLine.Two;
            this.Label29246.Location = new System.Drawing.Point(3, 0);
            this.Label29246.Name = "Label29246";
            this.Label29246.SchemaType = SchemaType.V9;
            this.Label29246.Size = new System.Drawing.Size(235, 18);
            this.Label29246.Style = LabelStyle.Normal;
            this.Label29246.TabIndex = 0;
            this.Label29246.Text = this.Label29246.Name;
            this.Label29246.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField29246 
            // 
            this.EditField29246.Location = new System.Drawing.Point(95, 20);
            this.EditField29246.Name = "EditField29246";
            this.EditField29246.ShouldValidateValue = true;

            this.EditField29246.Size = new System.Drawing.Size(120, 18);
            this.EditField29246.TabIndex = 1;
            this.EditField29246.TabStop = true;
            this.EditField29246.ThousandsSeparator = false;
            this.EditField29246.ShowUnitText = true;
            this.EditField29246.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabelInactive 
            //
            this.LabelInactive.LabelLines = LabelLine.Two;
            this.LabelInactive.Name = "labelModuloRange";
            this.LabelInactive.SchemaType = SchemaType.V9;
            this.LabelInactive.Style = LabelStyle.Normal;
            this.LabelInactive.TabIndex = 2;
            this.LabelInactive.Text = "inactive";
            this.LabelInactive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // EditField29245 
            // 
            this.EditField29245.Name = "EditField29245";
            this.EditField29245.ReadOnly = false;
            this.EditField29245.TabIndex = 3;
            this.EditField29245.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EditField29245.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EditField29245.LabelLines = LabelLine.Two;
            this.EditField29245.Text = this.EditField29245.Name;
            // 
            // PictureBoxSwitchBox 
            // 
            this.PictureBoxSwitchBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PictureBoxSwitchBox.ControlToolTipSupport = null;
            this.PictureBoxSwitchBox.Location = new System.Drawing.Point(244, 17);
            this.PictureBoxSwitchBox.Name = "PictureBoxSwitchBox";

            this.PictureBoxSwitchBox.Size = new System.Drawing.Size(48, 48);
            this.PictureBoxSwitchBox.TabIndex = 5;
            this.PictureBoxSwitchBox.TabStop = false;
            this.PictureBoxSwitchBox.SendToBack();
            // 
            // PictureBoxGraph 
            // 
            this.PictureBoxGraph.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.saegezahn_transparent);
            this.PictureBoxGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PictureBoxGraph.ControlToolTipSupport = null;
            this.PictureBoxGraph.Location = new System.Drawing.Point(335, 22);
            this.PictureBoxGraph.Name = "PictureBoxGraph";

            this.PictureBoxGraph.Size = new System.Drawing.Size(100, 90);
            this.PictureBoxGraph.TabIndex = 5;
            this.PictureBoxGraph.TabStop = false;
            //
            // ModuloCtl
            //
            this.LED2684_9.Enabled = false;
            this.Controls.Add(this.Label29246);
            this.Controls.Add(this.EditField29246);
            this.Controls.Add(this.LabelInactive);
            this.Controls.Add(this.EditField29245);
            this.Controls.Add(this.LED2684_9);
            this.Controls.Add(this.PictureBoxSwitchBox);
            this.Controls.Add(this.PictureBoxGraph);
            this.Controls.Add(this.lineControl1);
            this.Controls.Add(this.lineControl2);
            this.Controls.Add(this.lineControl3);
            this.Controls.Add(this.lineControl4);
            this.Controls.Add(this.lineControl5);
            this.Name = "ModuloCtl";
            this.TabIndex = 0;
            this.Size = new System.Drawing.Size(642, 300);
            ((System.ComponentModel.ISupportInitialize)(this.EditField29246)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxSwitchBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxGraph)).EndInit();
            this.ResumeLayout(false);
        }
    }
    #endregion
}
