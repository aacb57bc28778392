using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using LED = Siemens.Automation.UI.Controls.LED;

using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;

using Label = Siemens.Automation.UI.Controls.Label;
using CheckBox = Siemens.Automation.UI.Controls.CheckBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Referencing
{
    /// <summary>
    /// UserControl who shows the selected settings for Referencing Direction
    /// </summary>
    internal class ReferencingDirectionCtl : UserControlBase, ICustomControlInitialize
    {
        #region "Elements"

        #region "Fields"
        /// <summary>
        /// Symbol to Reference Parameter r2092
        /// </summary>
        private Symbol m_R2092Symbol;

        /// <summary>
        /// Symbol to Reference Parameter (in the p29239) with the use V1.4
        /// </summary>
        private Symbol m_P29239Symbol;
        #endregion

        #region "Controls"
        private Label LabelCaptionReferencingDirection;
        private Label Label_Negativestartdirection;
        /// <summary>
        /// This is disabled in the designer, so it only shows r2092 bit 9 and never takes input.
        /// </summary>
        private LED Led_2092_9;
        private CheckBox EditField29239;
        private Label Text_Label29239;
        private LineControl Line2092;
        private LineControl Line29239;
        #endregion

        #endregion

        #region "Properties"
        /// <summary>
        /// to get some specific help information from the help system
        /// </summary>
        internal override int HelpId
        {
            get
            {
                return 160011;
            }
        }
        /// <summary>
        /// This holds for every firmware version from 1.4 up, not only for 1.4 itself.
        /// </summary>
        internal bool IsFwVersionEqualToVOneFour
        {
            get
            {
                //check the firmware of the device
                return (AcfCyvetraV90.CheckFwVersion(ConfigObject) >= 1.4);
            }
        }
        #endregion

        #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferencingDirectionCtl"/> class.
        /// </summary>
        internal ReferencingDirectionCtl()
        {
            // This constructor does not call BaseInit and applies no DPI scaling, unlike the
            // factory constructor.
            InitializeComponent();
        }
        internal ReferencingDirectionCtl(Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IUserControlFactory factory)
            : base(factory)
        {
            // DPI scaling is applied before InitializeComponent, so the controls are created under
            // the scaled settings. BaseInit runs after the child controls exist.
            this.SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            BaseInit();
            this.ResumeLayout();

        }
        #endregion

        #region "Interface Implementations"

        /// <summary>
        /// To initialize the data dependend portion of the UserControl without
        /// changing PropertyBindings.
        /// </summary>
        /// <param name="propertyContainer">[I]the container for all properties which
        /// should be bound.</param>
        /// <param name="parameters">[I] the parameters sent to the constructor,
        /// typically a collection of symbols and their used representation</param>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // The StateChanged call at the end runs even when parameters is null, so the online
            // state is checked in both cases.
            this.SuspendLayout();
            // Only initialize stuff if we actually get the symbols in parameters.
            // In case we have the wrong device type under bus, we will not get valid symbols.
            if (parameters != null)
            {
                // This has to come before the Symbols lookups and property bindings below.
                baseInitialize(propertyContainer, parameters);
                int j = 0;
                #region "Negativestartdirection"

                //r2092
                m_R2092Symbol = Symbols.getSymbol((ushort)2, (ushort)2092);

                //V1.0 and V1.2
                if (!IsFwVersionEqualToVOneFour)
                {
                    // Older firmware binds only r2092. The array is sized to exactly one entry, so
                    // adding a binding here also means enlarging the array.
                    PropertyBindings = new PropertyBinding[1];

                    PropertyBindings[j] = PropertyBinding.CreatePropertyBinding(true, this,
                                                                m_R2092Symbol, Label_Negativestartdirection,
                                                                Led_2092_9, true,
                                                                -1,
                                                                9);

                    // The p29239 checkbox, its label and its line are always added to the control
                    // by InitializeComponent, so on older firmware they have to be hidden here or
                    // they would stay visible with no binding.
                    Text_Label29239.Visible = false;
                    EditField29239.Visible = false;

                    Line29239.Visible = false;
                }
                else //For V1.4
                {
                    // V1.4 and later bind r2092 bit 9 plus p29239. The order of the slots follows
                    // the j counter below.
                    PropertyBindings = new PropertyBinding[2];

                    //p2092.9
                    PropertyBindings[j] = PropertyBinding.CreatePropertyBinding(true, this,
                                                                m_R2092Symbol, Label_Negativestartdirection,
                                                                Led_2092_9, true,
                                                                -1,
                                                                9);

                    //p29239
                    m_P29239Symbol = Symbols.getSymbol((ushort)2, (ushort)29239);
                    // Both bindings use the same index counter, so the pre-increment puts p29239
                    // in slot 1 after r2092 has taken slot 0. The array has length 2 only on this
                    // branch.
                    PropertyBindings[++j] = PropertyBinding.CreatePropertyBinding(this, m_P29239Symbol, Text_Label29239, EditField29239, null, true);

                    // The text is assigned to the same property twice, and the result equals a
                    // single assignment.
                    Text_Label29239.Text = Text_Label29239.Text = 
                        new MultiLanguageString(V90PNResources.Text_Label29239).ToString();

                    Text_Label29239.Visible = true;
                    EditField29239.Visible = true;

                    Line29239.Visible = true;
                }


                #endregion
                //update all status after online connection
                UpdateLedStatus();

                //show the Text based on the selected language
                LabelCaptionReferencingDirection.Text =
                   new MultiLanguageString(V90PNResources.Text_Label_ReferencingDirection).ToString();

                Label_Negativestartdirection.Text =
                   new MultiLanguageString(V90PNResources.Label_Negativestartdirection).ToString();

                // Any change of r2092 refreshes the LED. Dispose removes this handler, but it only
                // does so when m_R2092Symbol was set, which happens only when parameters was not
                // null.
                m_R2092Symbol.ValueChangedEvent += new EventHandler(LedStatus_ValueChangedEvent);


                // This runs after the visibility of the p29239 row is decided, so the vertical
                // layout sees the final set of visible rows.
                AdaptVertical();
            }
            //now let's see state is online or offline
            StateChanged(null, null);
            this.ResumeLayout();
        }
        /// <summary>
        /// To correctly show the LED status
        /// </summary>
        /// <remarks>
        /// Since it uses online connection, so UpdateLedStaus() will be added at the end of StateChanged().
        /// </remarks>
        private void UpdateLedStatus()
        {
            //update Led Status based on r2092.9 content
            bool IsPositive = SymbolDescription.getBit(
                Symbols.getSymbol((ushort)2, (ushort)2092).CurrentValue,
                9);

            // The LED is only written while online. Offline it keeps its last state, and the bit
            // is still read from CurrentValue either way.
            if (this.IsOnline)
                Led_2092_9.State = IsPositive;

        }

        /// <summary>
        /// to solve the online/offline connection
        /// </summary>
        /// <param name="sender">mostly is null</param>
        /// <param name="e">mostly is null</param>
        /// <remarks>
        /// Even is online but also be required to know about Led Status. 
        /// </remarks>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            // The base handler runs first so that IsOnline is already up to date when
            // UpdateLedStatus checks it.
            base.StateChanged(sender, e);
            UpdateLedStatus();
        }
        /// <summary>
        /// Notification for incoming data
        /// </summary>
        private void LedStatus_ValueChangedEvent(object sender, EventArgs e)
        {
            UpdateLedStatus();
        }
        /// <summary>
        /// To dispose all events
        /// </summary>
        /// <param name="disposing">[I]State of IUserControlFactory.</param>
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.
            if (disposing && m_R2092Symbol!=null)
            {
                // This repeats the null test of the enclosing condition, so it is always true when
                // it is reached.
                if(m_R2092Symbol!=null)
                {
                    // A new delegate over the same method and target compares equal, so this
                    // removes the handler added in Initialize.
                    m_R2092Symbol.ValueChangedEvent -= new EventHandler(LedStatus_ValueChangedEvent);
                }
            }
            base.Dispose(disposing);
        }


        #endregion
        #region "Component Designer generated code"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelCaptionReferencingDirection = new Label();
            this.Label_Negativestartdirection = new Label();
            this.Led_2092_9          = new LED();
            this.EditField29239 = new CheckBox();
            this.Text_Label29239 = new Label();
            this.Line2092 = new LineControl();
            this.Line29239 = new LineControl();

            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApproachDirectionCtl));
            this.SuspendLayout();

            //
            // LabelCaptionReferencingDirection
            //
            this.LabelCaptionReferencingDirection.Location = new Point(0, 0);
            this.LabelCaptionReferencingDirection.Font = new System.Drawing.Font("Siemens TIA Portal Basic", Siemens.Automation.UI.Dpi.DpiAwarenessHelper.GetScaledValue(14F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LabelCaptionReferencingDirection.Name = "LabelCaptionReferencingDirection";
            this.LabelCaptionReferencingDirection.Size = new Size(500, 20);
            //
            // Label_Negativestartdirection
            //
            this.Label_Negativestartdirection.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.Label_Negativestartdirection.Location = new Point(0, 50);
            this.Label_Negativestartdirection.Name = "Label_Negativestartdirection";
            this.Label_Negativestartdirection.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Normal;
            this.Label_Negativestartdirection.Size = new Size(390, 18);
            this.Label_Negativestartdirection.Style = Siemens.Automation.UI.Controls.LabelStyle.Text;
            this.Label_Negativestartdirection.Text = this.Label_Negativestartdirection.Name;
            this.Label_Negativestartdirection.TextAlign = ContentAlignment.MiddleRight;

            //
            // Led_2092_9
            //
            this.Led_2092_9.Enabled = false;
            this.Led_2092_9.Location = new Point(415, 52);
            this.Led_2092_9.Name = "Led_2092_9";
            this.Led_2092_9.Size = new Size(14, 14);
            //
            // Line2092
            //
            this.Line2092.EndLineCap = LineCap.NoAnchor;
            this.Line2092.EndPoint = new Point(50, 5);
            this.Line2092.LineStyle = LineStyle.Solid;
            this.Line2092.Location = new Point(386, 54);
            this.Line2092.Name = "Line2092";
            this.Line2092.Size = new Size(390, 10);
            this.Line2092.StartLineCap = LineCap.NoAnchor;
            this.Line2092.StartPoint = new Point(5, 5);
            this.Line2092.TabIndex = 6;
            this.Line2092.Text = "Line2092";

            //
            // Text_Label29239
            //
            this.Text_Label29239.LabelLines = Automation.UI.Controls.LabelLine.Two;
            this.Text_Label29239.Location = new Point(155, 80);
            this.Text_Label29239.Name = "Text_Label29239";
            this.Text_Label29239.SchemaType = Automation.UI.Controls.SchemaType.Normal;
            this.Text_Label29239.Size = new Size(235, 18);
            this.Text_Label29239.Style = Automation.UI.Controls.LabelStyle.Text;
            this.Text_Label29239.Text = Text_Label29239.Name;
            this.Text_Label29239.TextAlign = ContentAlignment.MiddleRight;
            this.Text_Label29239.BringToFront();
            //
            // EditField29239
            //
            this.EditField29239.Name = "EditField29239";
            this.EditField29239.Size = new Size(15, 15);
            this.EditField29239.Location = new Point(417, 81);
            this.EditField29239.ReadOnly = false;
            this.EditField29239.TabIndex = 3;
            this.EditField29239.LabelLines = Automation.UI.Controls.LabelLine.Two;
            this.EditField29239.Text = this.EditField29239.Name;
            this.EditField29239.CheckAlign = ContentAlignment.MiddleRight;
            this.EditField29239.TextAlign = ContentAlignment.MiddleRight;

            // Line29239
            //
            this.Line29239.EndLineCap = LineCap.NoAnchor;
            this.Line29239.EndPoint = new Point(50, 5);
            this.Line29239.LineStyle = LineStyle.Solid;
            this.Line29239.Location = new Point(386, 84);
            this.Line29239.Name = "Line29239";
            this.Line29239.Size = new Size(390, 10);
            this.Line29239.StartLineCap = LineCap.NoAnchor;
            this.Line29239.StartPoint = new Point(5, 5);
            this.Line29239.TabIndex = 6;
            this.Line29239.Text = "Line29239";
            //
            // ReferencingDirectionCtl
            //
            this.Controls.Add(this.EditField29239);
            this.Controls.Add(this.Text_Label29239);
            this.Controls.Add(this.Line29239);

            this.Size = new Size(1000, 700);

            this.Controls.Add(this.LabelCaptionReferencingDirection);
            this.Controls.Add(this.Label_Negativestartdirection);
            this.Controls.Add(this.Led_2092_9);
            this.Controls.Add(this.Line2092);
            
            this.ResumeLayout(false);
        }
        #endregion

    }
}
