/*
 * Shows a row of status bits as LEDs with captions on one panel, each LED tied to one bit of a
 * drive symbol through a property binding. The constructors only build the designer layout; the
 * real setup happens later in ICustomControlInitialize.Initialize, which must run before the LEDs
 * show live values. Initialize creates the bindings, sets a few resource texts, places two goto
 * icons beside their labels and then either assigns LED types when online or disables the whole
 * panel offline. Clicking either icon calls onLinkClicked, which opens the diagnostics editor on
 * its alarms section for the current configuration object.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Goto;
using Siemens.Automation.UI;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Label = Siemens.Automation.UI.Controls.Label;
using Panel = Siemens.Automation.UI.Controls.Panel;
using PictureBox = Siemens.Automation.UI.Controls.PictureBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
    using LED = Siemens.Automation.UI.Controls.LED;
    // PRQA S 3239 5 # Partial access of the linked library
    internal class Status_ZSW1Ctl : UserControlBase, ICustomControlInitialize
    {
        internal override int HelpId => 160006;
        #region Construction

        /// <summary>
        /// The factory is passed to the base class, and BaseInit is called only after
        /// InitializeComponent has created every child control.
        /// </summary>
        internal Status_ZSW1Ctl(IUserControlFactory factory) : base(factory)
        {
            // Layout is suspended across DPI scaling and designer setup so it runs once at
            // ResumeLayout.
            SuspendLayout();
            // DPI scaling is applied before the designer code runs, so it happens ahead of the
            // child controls being added.
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            BaseInit();
            ResumeLayout();
        }
        /// <summary>
        /// This constructor applies no DPI scaling and does not suspend layout.
        /// </summary>
        internal Status_ZSW1Ctl()
        {
            // Same order as the factory constructor, with InitializeComponent before BaseInit, but
            // layout is not suspended around it.
            InitializeComponent();
            BaseInit();
        }
        #endregion

        #region ICustomControlInitialize Members

        /// <summary>
        /// Builds all runtime state of the control; until this runs the LEDs have no bindings and
        /// the icons have no click handler.
        /// </summary>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // if the Init has been failed before, this occured to control and no new initialize need to be done
            if (parameters == null) return;

            // Runs before any symbol lookup or binding below.
            baseInitialize(propertyContainer, parameters);

            // Help links are switched off for every symbol this control binds. A newly bound
            // symbol needs the same line to behave alike.
            Symbols.getSymbol(2, 46).SymbolDescription.IsHelpLinkRequired = false;
            Symbols.getSymbol(2, 899).SymbolDescription.IsHelpLinkRequired = false;
            Symbols.getSymbol(2, 1407).SymbolDescription.IsHelpLinkRequired = false;
            Symbols.getSymbol(2, 2135).SymbolDescription.IsHelpLinkRequired = false;
            Symbols.getSymbol(2, 2139).SymbolDescription.IsHelpLinkRequired = false;
            Symbols.getSymbol(2, 2197).SymbolDescription.IsHelpLinkRequired = false;

            // Create the bindings
            PropertyBindings = new PropertyBinding[14];

            // Pre-increment fills slots 0 to 13, exactly the 14 allocated. Adding a binding
            // without enlarging the array throws IndexOutOfRangeException.
            int i = 0;
            // Each call pairs one symbol, one label and one LED with the bit index given last,
            // which matches the name suffix, so Label0899_12 goes with bit 12.
            PropertyBindings[i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 899), Label0899_0, EditField0899_0, 0);
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 899), Label0899_1, EditField0899_1, 1);
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 899), Label0899_2, EditField0899_2, 2);
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 2139), Label2139_3, EditField2139_3, 3);
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 899), Label0899_4, EditField0899_4, 4);
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 899), Label0899_5, EditField0899_5, 5);
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 899), Label0899_6, EditField0899_6, 6);
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 2139), Label2139_7, EditField2139_7, 7);
            // Bit 7 is bound twice, once from symbol 2139 and once from symbol 1407. The two
            // bindings drive separate LEDs and labels.
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 1407), Label1407_7, EditField1407_7, 7);
            // Bit 12 of symbol 899 is bound here, before two bindings of symbol 2135, so slot
            // order does not follow symbol order.
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 899),Label0899_12,EditField0899_12,12 );
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 2135), Label2135_14, EditField2135_14, 14);
            // Bit 3 of symbol 2197 is separate from bit 3 of symbol 2139 above. Only the symbol
            // tells the two apart.
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 2197), Label2197_3, EditField2197_3, 3);
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 2135), Label2135_15, EditField2135_15, 15);
            // With i at 13, this fills the last slot. The LED name EditField046_8 and the label
            // name Label46_08 are spelled differently, but they form one pair.
            PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(true, this, Symbols.getSymbol(2, 46), Label46_08, EditField046_8, 8);


            // Add Text to labels
            Label0899_5.Text = new MultiLanguageString("Text_FastStopActive", typeof(V90Resources)).ToString();
            // Only these four labels get fixed resource texts here; every other label keeps
            // whatever text the designer or its binding gives it.
            Label0899_4.Text = new MultiLanguageString("Text_AustrudelnActive", typeof(V90Resources)).ToString();
            Label2197_3.Text = new MultiLanguageString("Text_PositiveDirection", typeof(V90Resources)).ToString();
            Label0899_12.Text = new MultiLanguageString("Text_BrakeOpenActive", typeof(V90Resources)).ToString();

            // Both icons run the same handler, so either one opens the same alarm view.
            pictureBox1.Click += onLinkClicked;
            pictureBox2.Click += onLinkClicked;

            // Called once the label texts are final and before the icon positions below are
            // measured from the labels.
            AdaptVertical();

            // CreateGraphics returns a Graphics that must be disposed, and the using block
            // disposes it even if measuring throws.
            using (Graphics g = Label2139_3.CreateGraphics())
            {
                // Measures with the label's own font, so a longer translated text pushes the icon
                // further right.
                SizeF size = g.MeasureString(Label2139_3.Text, Label2139_3.Font);
                // The icon sits 10 px right of the measured label text. For example, a label at
                // X=33 with text 120 px wide puts the icon at X=163, which is the designer
                // default. This must run after the label texts are set and after AdaptVertical, or
                // the icon lines up with stale text or a stale position. Convert.ToInt32 rounds
                // the float sum to the nearest pixel.
                pictureBox1.Location = new Point(Convert.ToInt32(Label2139_3.Location.X + size.Width + 10), Label2139_3.Location.Y);

            }
            using (Graphics g = Label2139_7.CreateGraphics())
            {

                // If this label's text is longer, its icon lands further right than pictureBox1,
                // because the two icons are positioned independently.
                SizeF size = g.MeasureString(Label2139_7.Text, Label2139_7.Font);
                // Same placement for the second icon, measured against its own label.
                pictureBox2.Location = new Point(Convert.ToInt32(Label2139_7.Location.X + size.Width + 10), Label2139_7.Location.Y);

            }
            // LED types are only set when online. EditField0899_0/1/2/12 and EditField2197_3
            // always keep their designer type.
            if (IsOnline)
            {
                // Only this LED becomes Rotating; each of the other eight LEDs in this branch
                // becomes Standard.
                EditField2139_3.Type = LED_Types.Rotating;
                EditField0899_4.Type = LED_Types.Standard;
                EditField0899_5.Type = LED_Types.Standard;
                EditField0899_6.Type = LED_Types.Standard;
                EditField2139_7.Type = LED_Types.Standard;
                EditField1407_7.Type = LED_Types.Standard;
                EditField2135_14.Type = LED_Types.Standard;
                EditField2135_15.Type = LED_Types.Standard;
                EditField046_8.Type = LED_Types.Standard;
            

            }
            else
            {
               // Offline, the whole panel is disabled instead of changing the individual LEDs.
               panelStatusbits.Enabled = false;
            }
            // Requests a repaint after the LED types or the panel's enabled state have changed.
            Invalidate();
            // Called with no sender and no event args, so the handler must accept nulls here.
            StateChanged(null,null);
        }

        /// <summary>
        /// Builds the navigation arguments for each click and passes no data from the sender or the
        /// event args into them.
        /// </summary>
        private void onLinkClicked(object sender, EventArgs eventArgs)
        {
            // The two keys set below are the only arguments passed to the editor command.
            NameObjectCollection parameters = new NameObjectCollection();
            // Both keys carry the same category, so the view opens on the alarms section and
            // starts there.
            parameters["SectionName"] = "DiagCategoryDiagnostics.AlarmsMenu";
            parameters["DoeStartCategory"] = "DiagCategoryDiagnostics.AlarmsMenu";
            // When RightConfigObject is set, its core object is the single command object;
            // otherwise ConfigObject's core object is used instead.
            StandardLocationNavigatorData data = new StandardLocationNavigatorData
            {
                CommandId = "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor",
                CommandObjects = new ArrayList
                {
                    RightConfigObject !=null ? RightConfigObject.CoreObject : ConfigObject.CoreObject
                }
                ,
                CommandArguments = parameters
            };
            // A new navigator is created on each click rather than being kept between clicks.
            StandardLocationNavigator navigator = StandardLocationNavigator.Create(data);
            // Navigates within the control's WorkingContext, passing null as the second argument.
            navigator.Goto(WorkingContext, null);
        }

        /// <summary>
        /// Adds nothing to the base class's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
      

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// Do not change the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();

            ComponentResourceManager resources = new ComponentResourceManager(typeof(Status_ZSW1Ctl));
            this.panelStatusbits = new Panel();
            this.EditField0899_0 = new LED();
            this.EditField0899_1 = new LED();
            this.EditField0899_2 = new LED();
            this.EditField0899_4 = new LED();
            this.EditField0899_5 = new LED();
            this.EditField0899_6 = new LED();
            this.EditField0899_12 = new LED();
            this.EditField046_8 = new LED();
            this.EditField1407_7 = new LED();
            this.EditField2135_14 = new LED();
            this.EditField2135_15 = new LED();
            this.EditField2139_3 = new LED();
            this.EditField2139_7 = new LED();
            this.EditField2197_3 = new LED();
            this.Label0899_0 = new Label();
            this.Label0899_1 = new Label();
            this.Label0899_2 = new Label();
            this.Label0899_4 = new Label();
            this.Label0899_5 = new Label();
            this.Label0899_6 = new Label();
            this.Label0899_12 = new Label();
            this.Label1407_7 = new Label();
            this.Label2135_14 = new Label();
            this.Label2135_15 = new Label();
            this.Label2139_3 = new Label();
            this.Label2139_7 = new Label();
            this.Label2197_3 = new Label();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.Label46_08 = new Label();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();

            // 
            // panelStatusbits
            // 
            this.panelStatusbits.SuspendLayout();
            this.panelStatusbits.Controls.Add(this.EditField0899_0);
            this.panelStatusbits.Controls.Add(this.EditField0899_1);
            this.panelStatusbits.Controls.Add(this.EditField0899_2);
            this.panelStatusbits.Controls.Add(this.EditField2139_3);
            this.panelStatusbits.Controls.Add(this.EditField0899_4);
            this.panelStatusbits.Controls.Add(this.EditField0899_5);
            this.panelStatusbits.Controls.Add(this.EditField0899_6);
            this.panelStatusbits.Controls.Add(this.EditField2139_7);
            this.panelStatusbits.Controls.Add(this.EditField1407_7);
            this.panelStatusbits.Controls.Add(this.EditField0899_12);
            this.panelStatusbits.Controls.Add(this.EditField2135_14);
            this.panelStatusbits.Controls.Add(this.EditField2197_3);
            this.panelStatusbits.Controls.Add(this.EditField2135_15);
            this.panelStatusbits.Controls.Add(this.EditField046_8);
            this.panelStatusbits.Controls.Add(this.Label0899_0);
            this.panelStatusbits.Controls.Add(this.Label0899_1);
            this.panelStatusbits.Controls.Add(this.Label0899_2);
            this.panelStatusbits.Controls.Add(this.Label0899_4);
            this.panelStatusbits.Controls.Add(this.Label0899_5);
            this.panelStatusbits.Controls.Add(this.Label0899_6);
            this.panelStatusbits.Controls.Add(this.Label0899_12);
            this.panelStatusbits.Controls.Add(this.Label1407_7);
            this.panelStatusbits.Controls.Add(this.Label2135_14);
            this.panelStatusbits.Controls.Add(this.Label2135_15);
            this.panelStatusbits.Controls.Add(this.Label2139_3);
            this.panelStatusbits.Controls.Add(this.Label2139_7);
            this.panelStatusbits.Controls.Add(this.Label2197_3);
            this.panelStatusbits.Controls.Add(this.Label46_08);
            this.panelStatusbits.Controls.Add(this.pictureBox1);
            this.panelStatusbits.Controls.Add(this.pictureBox2);
            this.panelStatusbits.Location = new System.Drawing.Point(0, 0);
            this.panelStatusbits.Name = "panelStatusbits";
            this.panelStatusbits.Size = new System.Drawing.Size(1000, 200);
            this.panelStatusbits.BackColor = ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
            // 
            // Label0899_0
            // 
            this.Label0899_0.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label0899_0.Location = new System.Drawing.Point(33, 10);
            this.Label0899_0.Name = "Label0899_0";
            this.Label0899_0.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label0899_0.Size = new System.Drawing.Size(277, 18);
            this.Label0899_0.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label0899_0.TabIndex = 8;
            this.Label0899_0.Text = Label0899_0.Name;
            this.Label0899_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // EditField0899_0
            // 
            this.EditField0899_0.Enabled = false;
            this.EditField0899_0.Location = new System.Drawing.Point(13, 12);
            this.EditField0899_0.Name = "EditField0899_0";
            this.EditField0899_0.Size = new System.Drawing.Size(14, 14);
            this.EditField0899_0.TabIndex = 22;

            // 
            // Label2197_3
            // 
            this.Label2197_3.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2197_3.Location = new System.Drawing.Point(356, 10);
            this.Label2197_3.Name = "Label2197_3";
            this.Label2197_3.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label2197_3.Size = new System.Drawing.Size(277, 18);
            this.Label2197_3.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label2197_3.TabIndex = 8;
            this.Label2197_3.Text = Label2197_3.Name;
            this.Label2197_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // EditField2197_3
            // 
            this.EditField2197_3.Enabled = false;
            this.EditField2197_3.Location = new System.Drawing.Point(336, 12);
            this.EditField2197_3.Name = "EditField2197_3";
            this.EditField2197_3.Size = new System.Drawing.Size(14, 14);
            this.EditField2197_3.TabIndex = 29;

            // 
            // Label0899_1
            // 
            this.Label0899_1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label0899_1.Location = new System.Drawing.Point(33, 32);
            this.Label0899_1.Name = "Label0899_1";
            this.Label0899_1.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label0899_1.Size = new System.Drawing.Size(277, 18);
            this.Label0899_1.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label0899_1.TabIndex = 8;
            this.Label0899_1.Text = Label0899_1.Name;
            this.Label0899_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // EditField0899_1
            // 
            this.EditField0899_1.Enabled = false;
            this.EditField0899_1.Location = new System.Drawing.Point(13, 34);
            this.EditField0899_1.Name = "EditField0899_1";
            this.EditField0899_1.Size = new System.Drawing.Size(14, 14);
            this.EditField0899_1.TabIndex = 23;

            // 
            // Label1407_7
            // 
            this.Label1407_7.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label1407_7.Location = new System.Drawing.Point(356, 32);
            this.Label1407_7.Name = "Label1407_7";
            this.Label1407_7.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label1407_7.Size = new System.Drawing.Size(277, 18);
            this.Label1407_7.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label1407_7.TabIndex = 8;
            this.Label1407_7.Text = Label1407_7.Name;
            this.Label1407_7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // EditField1407_7
            // 
            this.EditField1407_7.Enabled = false;
            this.EditField1407_7.Location = new System.Drawing.Point(336, 34);
            this.EditField1407_7.Name = "EditField1407_7";
            this.EditField1407_7.Size = new System.Drawing.Size(14, 14);
            this.EditField1407_7.TabIndex = 34;

            // 
            // Label0899_2
            // 
            this.Label0899_2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label0899_2.Location = new System.Drawing.Point(33, 54);
            this.Label0899_2.Name = "Label0899_2";
            this.Label0899_2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label0899_2.Size = new System.Drawing.Size(277, 18);
            this.Label0899_2.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label0899_2.TabIndex = 8;
            this.Label0899_2.Text = Label0899_2.Name;
            this.Label0899_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField0899_2
            // 
            this.EditField0899_2.Enabled = false;
            this.EditField0899_2.Location = new System.Drawing.Point(13, 56);
            this.EditField0899_2.Name = "EditField0899_2";
            this.EditField0899_2.Size = new System.Drawing.Size(14, 14);
            this.EditField0899_2.TabIndex = 24;

            // 
            // Label2135_15
            // 
            this.Label2135_15.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2135_15.Location = new System.Drawing.Point(356, 54);
            this.Label2135_15.Name = "Label2135_15";
            this.Label2135_15.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label2135_15.Size = new System.Drawing.Size(277, 18);
            this.Label2135_15.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label2135_15.TabIndex = 8;
            this.Label2135_15.Text = Label2135_15.Name;
            this.Label2135_15.TextAlign =System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // EditField2135_15
            // 
            this.EditField2135_15.Enabled = false;
            this.EditField2135_15.Location = new System.Drawing.Point(336, 56);
            this.EditField2135_15.Name = "EditField2135_15";
            this.EditField2135_15.Size = new System.Drawing.Size(14, 14);
            this.EditField2135_15.TabIndex = 32;

            // 
            // Label2139_3
            // 
            this.Label2139_3.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2139_3.Location = new System.Drawing.Point(33, 76);
            this.Label2139_3.Name = "Label2139_3";
            this.Label2139_3.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label2139_3.Size = new System.Drawing.Size(277, 18);
            this.Label2139_3.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label2139_3.TabIndex = 8;
            this.Label2139_3.Text = Label2139_3.Name;
            this.Label2139_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField2139_3
            // 
            this.EditField2139_3.Enabled = false;
            this.EditField2139_3.Location = new System.Drawing.Point(13, 78);
            this.EditField2139_3.Name = "EditField2139_3";
            this.EditField2139_3.Size = new System.Drawing.Size(14, 14);
            this.EditField2139_3.TabIndex = 31;
            // 
            // pictureBox1
            //
            this.pictureBox1.BackgroundImage = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.ICO_Goto;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.ControlToolTipSupport = null;
            this.pictureBox1.Location = new System.Drawing.Point(163, 77);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.BringToFront();
            
            // 
            // Label2135_14
            // 
            this.Label2135_14.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2135_14.Location = new System.Drawing.Point(356, 76);
            this.Label2135_14.Name = "Label2135_14";
            this.Label2135_14.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label2135_14.Size = new System.Drawing.Size(277, 18);
            this.Label2135_14.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label2135_14.TabIndex = 8;
            this.Label2135_14.Text = Label2135_14.Name;
            this.Label2135_14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // EditField2135_14
            // 
            this.EditField2135_14.Enabled = false;
            this.EditField2135_14.Location = new System.Drawing.Point(336, 78);
            this.EditField2135_14.Name = "EditField2135_14";
            this.EditField2135_14.Size = new System.Drawing.Size(14, 14);
            this.EditField2135_14.TabIndex = 33;

            // 
            // Label0899_4
            // 
            this.Label0899_4.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label0899_4.Location = new System.Drawing.Point(33, 98);
            this.Label0899_4.Name = "Label0899_4";
            this.Label0899_4.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label0899_4.Size = new System.Drawing.Size(277, 18);
            this.Label0899_4.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label0899_4.TabIndex = 8;
            this.Label0899_4.Text = Label0899_4.Name;
            this.Label0899_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField0899_4
            // 
            this.EditField0899_4.Enabled = false;
            this.EditField0899_4.Location = new System.Drawing.Point(13, 100);
            this.EditField0899_4.Name = "EditField0899_4";
            this.EditField0899_4.Size = new System.Drawing.Size(14, 14);
            this.EditField0899_4.TabIndex = 27;

            // 
            // Label0899_12
            // 
            this.Label0899_12.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label0899_12.Location = new System.Drawing.Point(356, 98);
            this.Label0899_12.Name = "Label0899_12";
            this.Label0899_12.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label0899_12.Size = new System.Drawing.Size(277, 18);
            this.Label0899_12.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label0899_12.TabIndex = 8;
            this.Label0899_12.Text = Label0899_12.Name;
            this.Label0899_12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // EditField0899_12
            //
            this.EditField0899_12.Enabled = false;
            this.EditField0899_12.Location = new System.Drawing.Point(336, 100);
            this.EditField0899_12.Name = "EditField0899_12";
            this.EditField0899_12.Size = new System.Drawing.Size(14, 14);
            this.EditField0899_12.TabIndex = 28;

            // 
            // Label0899_5
            // 
            this.Label0899_5.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label0899_5.Location = new System.Drawing.Point(33, 120);
            this.Label0899_5.Name = "Label0899_5";
            this.Label0899_5.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label0899_5.Size = new System.Drawing.Size(277, 18);
            this.Label0899_5.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label0899_5.TabIndex = 8;
            this.Label0899_5.Text = Label0899_5.Name;
            this.Label0899_5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField0899_5
            // 
            this.EditField0899_5.Enabled = false;
            this.EditField0899_5.Location = new System.Drawing.Point(13, 122);
            this.EditField0899_5.Name = "EditField0899_5";
            this.EditField0899_5.Size = new System.Drawing.Size(14, 14);
            this.EditField0899_5.TabIndex = 26;

            // 
            // Label46_08
            // 
            this.Label46_08.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label46_08.Location = new System.Drawing.Point(356, 120);
            this.Label46_08.Name = "Label46_08";
            this.Label46_08.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label46_08.Size = new System.Drawing.Size(277, 18);
            this.Label46_08.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label46_08.TabIndex = 37;
            this.Label46_08.Text = Label46_08.Name;
            this.Label46_08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // EditField046_8
            // 
            this.EditField046_8.Enabled = false;
            this.EditField046_8.Location = new System.Drawing.Point(336, 122);
            this.EditField046_8.Name = "EditField046_8";
            this.EditField046_8.Size = new System.Drawing.Size(14, 14);
            this.EditField046_8.TabIndex = 38;

            // 
            // Label0899_6
            // 
            this.Label0899_6.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label0899_6.Location = new System.Drawing.Point(33, 142);
            this.Label0899_6.Name = "Label0899_6";
            this.Label0899_6.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label0899_6.Size = new System.Drawing.Size(277, 18);
            this.Label0899_6.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label0899_6.TabIndex = 8;
            this.Label0899_6.Text = Label0899_6.Name;
            this.Label0899_6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditField0899_6
            // 
            this.EditField0899_6.Enabled = false;
            this.EditField0899_6.Location = new System.Drawing.Point(13, 144);
            this.EditField0899_6.Name = "EditField0899_6";
            this.EditField0899_6.Size = new System.Drawing.Size(14, 14);
            this.EditField0899_6.TabIndex = 25;
            // 
            // Label2139_7
            // 
            this.Label2139_7.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label2139_7.Location = new System.Drawing.Point(33,164);
            this.Label2139_7.Name = "Label2139_7";
            this.Label2139_7.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Left;
            this.Label2139_7.Size = new System.Drawing.Size(277, 18);
            this.Label2139_7.Style = Siemens.Automation.UI.Controls.LabelStyle.NormalText;
            this.Label2139_7.TabIndex = 8;
            this.Label2139_7.Text = Label2139_7.Name;
            this.Label2139_7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // EditField2139_7
            // 
            this.EditField2139_7.Enabled = false;
            this.EditField2139_7.Location = new System.Drawing.Point(13, 166);
            this.EditField2139_7.Name = "EditField2139_7";
            this.EditField2139_7.Size = new System.Drawing.Size(14, 14);
            this.EditField2139_7.TabIndex = 30;

            this.pictureBox2.BackgroundImage = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.ICO_Goto;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.ControlToolTipSupport = null;
            this.pictureBox2.Location = new System.Drawing.Point(163,165);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 36;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.BringToFront();
            // 
            // Status_ZSW1Ctl
            // 
            DpiAwarenessHelper.ApplyAutoScaleDimension(this, new System.Drawing.SizeF(6F, 13F));
            this.Controls.Add(this.panelStatusbits);
            this.Name = "Status_ZSW1Ctl";
            this.Size = new System.Drawing.Size(512, 264);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.panelStatusbits.ResumeLayout(false);
            this.panelStatusbits.PerformLayout();

           
        }
        #endregion

        #region ControlVariables
        /// <summary>
        /// Parent of every LED, label and icon, so the offline branch of Initialize greys all of
        /// them with a single setting.
        /// </summary>
        private Panel panelStatusbits;
        /// <summary>
        /// Each LED name carries the symbol number and bit of its binding, and the designer creates
        /// every LED disabled, so none of them takes user input.
        /// </summary>
        private LED EditField0899_0;
        private LED EditField0899_1;
        private LED EditField0899_2;
        private LED EditField0899_4;
        private LED EditField0899_5;
        private LED EditField0899_6;
        private LED EditField0899_12;
        private LED EditField1407_7;
        private LED EditField2135_14;
        private LED EditField2135_15;
        private LED EditField2139_3;
        private LED EditField2139_7;
        private LED EditField2197_3;
        private LED EditField046_8;
        /// <summary>
        /// Label names follow the same symbol-and-bit pattern as the LEDs, and the designer sets
        /// each label's text to its own name until Initialize or a binding changes it.
        /// </summary>
        private Label Label0899_0;
        private Label Label0899_1;
        private Label Label0899_2;
        private Label Label0899_4;
        private Label Label0899_5;
        private Label Label0899_6;
        private Label Label0899_12;
        private Label Label1407_7;
        private Label Label2135_14;
        private Label Label2135_15;
        private Label Label2139_3;
        private Label Label2139_7;
        private Label Label2197_3;
        /// <summary>
        /// pictureBox1 sits on the row of Label2139_3 and pictureBox2 on the row of Label2139_7.
        /// Initialize moves both horizontally, so their designer X position of 163 is only a
        /// starting value.
        /// </summary>
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label Label46_08;

        #endregion
    }
}
