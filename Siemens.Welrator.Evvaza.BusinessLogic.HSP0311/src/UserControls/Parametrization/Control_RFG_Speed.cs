/*
 * A WinForms parametrization panel for the speed ramp-function generator. It binds five edit
 * controls to property adapters and shows a ramp diagram panel and an info line. Both constructors
 * build the controls in InitializeComponent before BaseInit. Initialize fills PropertyBindingsMDD,
 * hooks the combo box's selection event and then calls StateChanged. StateChanged, combo changes
 * and AddOnOffIconicButtons all lead to UpdateUILogic, which picks the diagram image and hands
 * over to setHLGVisibility. PropertyBindingsMDD stays null until Initialize runs with parameters,
 * and AddOnOffIconicButtons checks it for that reason.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    internal class Control_RFG_Speed : UserControlBase,
        ICustomControlInitialize
    {
        #region members

        Siemens.Automation.UI.Controls.ComboBox edit_p1115;
        Siemens.Automation.UI.Controls.Panel panel_HLG;

        Siemens.Automation.UI.Controls.TextBox edit_p1120_0;
        Siemens.Automation.UI.Controls.TextBox edit_p1120_1;

        Siemens.Automation.UI.Controls.TextBox edit_p311;

        Siemens.Automation.UI.Controls.TextBox edit_p1416;

        Siemens.Automation.UI.Controls.Label label_p1115;
        Siemens.Automation.UI.Controls.Label label_p1120_0;
        Siemens.Automation.UI.Controls.Label label_p1120_1;
        Siemens.Automation.UI.Controls.Label label_p311;
        Siemens.Automation.UI.Controls.Label label_p1416;

        Siemens.Automation.UI.Controls.Label label_info;
        Siemens.Automation.UI.Controls.StatusIconControl icon_info;

        #endregion

        #region constructors

        /// <summary>
        /// Returns the same fixed help identifier for every instance.
        /// </summary>
        internal override int HelpId
        {
            get
            {
                return 160004;
            }
        }

        internal Control_RFG_Speed(UserControlFactory factory) 
            : base(factory)
        {
            this.InitializeComponent();
            this.BaseInit();
        }

        /// <summary>
        /// Same setup as the factory constructor, but it uses the base class's parameterless
        /// constructor.
        /// </summary>
        internal Control_RFG_Speed()
        {
            this.InitializeComponent();
            this.BaseInit();
        }
        #endregion

        #region Initialisation of visible EditControls and adapter specific stuff

        /// <summary>
        /// Layout is suspended for the whole method, so the bindings, the event hookup and the
        /// visibility pass produce a single relayout at ResumeLayout.
        /// </summary>
        public void Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            this.SuspendLayout();

            if (parameters != null)
            {
                this.baseInitialize(propertyContainer, parameters);

                // The array length must match the number of CreatePropertyBinding calls below. A
                // sixth binding without raising this size throws IndexOutOfRangeException.
                this.PropertyBindingsMDD = new PropertyBindingMDD[5];
                int index = 0;

                // Each binding pairs an adapter key with its label and edit control. All five pass
                // the same trailing arguments.
                this.PropertyBindingsMDD[index++] = PropertyBindingMDD.CreatePropertyBinding(
                    this, getPropertyAdapter("Id_p1115_SpeedRampGen_Type_Config"), label_p1115, edit_p1115, false, -1, -1, false);
                this.PropertyBindingsMDD[index++] = PropertyBindingMDD.CreatePropertyBinding(
                    this, getPropertyAdapter("Id_Motor_Rated_Speed"), label_p311, edit_p311, false, -1, -1, false);
                this.PropertyBindingsMDD[index++] = PropertyBindingMDD.CreatePropertyBinding(
                    this, getPropertyAdapter("Id_SpeedRampGen_AccelTime"), label_p1120_0, edit_p1120_0, false, -1, -1, false);
                this.PropertyBindingsMDD[index++] = PropertyBindingMDD.CreatePropertyBinding(
                    this, getPropertyAdapter("Id_SpeedRampGen_RewindTime"), label_p1120_1, edit_p1120_1, false, -1, -1, false);
                this.PropertyBindingsMDD[index++] = PropertyBindingMDD.CreatePropertyBinding(
                    this, getPropertyAdapter("Id_p1416_SpeedContr_TargetVal_Filter"), label_p1416, edit_p1416, false, -1, -1, false);

                //
                // Since the edit_p1115 value changes the inititalization of the background image
                //
                this.edit_p1115.SelectedIndexChanged += this.comboBox_p1115_SelectedIndexChanged;

                this.AdaptVertical();
            }
            // This runs even when parameters is null, so UpdateUILogic is called on a combo box
            // that has not been bound; its switch then falls to default.
            this.StateChanged(null, null);

            this.ResumeLayout();
        }

        /// <summary>
        /// The switch matches on `as uint?`, so only a boxed uint matches a case. Any other boxed
        /// type, such as int, becomes null and falls to default. Example: SelectedValue (uint)1
        /// sets HLG_ext and then runs setHLGVisibility.
        /// </summary>
        private void UpdateUILogic()
        {
            // Every visibility change goes through this switch. A SelectedValue that is not one of
            // 0, 1 or 2 (or none: not bound without parameters) falls to default and changes
            // nothing, so the diagram and field visibility keep whatever state they last had.
            switch (this.edit_p1115.SelectedValue as uint?)
            {
                // ======================================
                // Use of main HLG
                // 
                case 0:
                    this.panel_HLG.BackgroundImage = Properties.Resources.HLG;
                    this.setHLGVisibility();
                    break;

                // ======================================
                // Use of extended HLG
                case 1:
                    this.panel_HLG.BackgroundImage = Properties.Resources.HLG_ext;
                    this.setHLGVisibility();
                    break;

                // ======================================
                // Do not use HLG
                case 2:
                    // The background image is left as it was, because setHLGVisibility hides the
                    // panel for this value offline.
                    this.setHLGVisibility();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// There are three outcomes. Online hides the p1115, p311 and p1120 fields and the diagram
        /// and shows a warning. Value 2 keeps only the combo and its label. Any other value shows
        /// every field and the diagram.
        /// </summary>
        private void setHLGVisibility()
        {
            if (this.IsOnline)
            {
                this.label_p1115.Visible = false;
                this.edit_p1115.Visible = false;

                this.label_p311.Visible = false;
                this.edit_p311.Visible = false;

                this.label_p1120_0.Visible = false;
                this.edit_p1120_0.Visible = false;
                this.label_p1120_1.Visible = false;
                this.edit_p1120_1.Visible = false;

                this.panel_HLG.Visible = false;


                // The warning text is looked up by resource key, and a new 16x16 bitmap is made
                // from the icon on every online pass.
                this.label_info.Text = new MultiLanguageString(
                    "Text_WarningNoOnlineValue", 
                    typeof(GaNResources)).ToString();
                this.icon_info.Image = new Icon(Siemens.Automation.Basics.Icons.ICO_PE_InfoAttention, 16, 16).ToBitmap();

                this.label_info.Visible = true;
                this.icon_info.Visible = true;
                // The return skips the lines at the end of the method, so the info line stays
                // visible only in the online case.
                return;
            }
            else if ((uint)this.edit_p1115.SelectedValue == 2)
            {
                // setting off
                this.label_p1115.Visible    = true;
                this.edit_p1115.Visible     = true;

                this.label_p311.Visible     = false;
                this.edit_p311.Visible      = false;

                this.label_p1120_0.Visible  = false;
                this.edit_p1120_0.Visible   = false;
                this.label_p1120_1.Visible  = false;
                this.edit_p1120_1.Visible   = false;

                this.panel_HLG.Visible = false;
            }
            else
            {
                this.label_p1115.Visible    = true;
                this.edit_p1115.Visible     = true;

                this.label_p311.Visible     = true;
                this.edit_p311.Visible      = true;

                this.label_p1120_0.Visible  = true;
                this.edit_p1120_0.Visible   = true;
                this.label_p1120_1.Visible  = true;
                this.edit_p1120_1.Visible   = true;
                
                this.edit_p1416.Visible     = true;
                this.label_p1416.Visible    = true;

                this.panel_HLG.Visible = true;
            }

            this.label_info.Visible = false;
            this.icon_info.Visible = false;
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Runs on every selection change of the p1115 combo box, so the diagram and fields follow
        /// the chosen ramp type.
        /// </summary>
        private void comboBox_p1115_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateUILogic();
        }

        #endregion

        #region IOnlineInterface REQUIRED override

        internal override void RemoveOnOffIconicButtons()
        {
            base.RemoveOnOffIconicButtons();
        }

        /// <summary>
        /// Before Initialize has bound the controls there is nothing to attach buttons to, so the
        /// method returns early.
        /// </summary>
        internal override void AddOnOffIconicButtons()
        {
            if (this.PropertyBindingsMDD == null)
                return;

            base.AddOnOffIconicButtons();

            // Refreshes visibility after the base class adds its buttons.
            this.UpdateUILogic();
        }

        /// <summary>
        /// Once the control is disposed, the method returns without touching any child control.
        /// </summary>
        protected override void StateChanged(object sender, BusinessLogic.HSP0311.Online.StateEventArg e)
        {
            if (this.IsDisposed)
                return;

            // The visibility pass runs before the base handler.
            this.UpdateUILogic();

            base.StateChanged(sender, e);
        }
        #endregion

        #region dynamic UI re-aligning at every start-up

        /// <summary>
        /// The base class adapts the widths first. The suspend/resume pair then forces a pending
        /// layout pass, but only once bindings exist.
        /// </summary>
        protected override void AdaptEditControlWith(int width)
        {
            base.AdaptEditControlWith(width);

            this.SuspendLayout();
            if (this.PropertyBindingsMDD == null)
                return;

            this.ResumeLayout(true);
        }


        #endregion

        #region IDispose REQUIRED implementation

        /// <summary>
        /// Removing the handler stops the combo box from calling UpdateUILogic. base.Dispose is
        /// called only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // edit_p1115 is null only if InitializeComponent did not run.
                if (edit_p1115 != null)
                {
                    this.edit_p1115.SelectedIndexChanged -= this.comboBox_p1115_SelectedIndexChanged;
                }

                base.Dispose(disposing);
            }
        }
        #endregion




        #region Generic Component Designer code

        /// <summary>
        /// Order matters here: edit_p1416 is initialized before edit_p1115, because the combo box's
        /// top is computed from edit_p1416.Bottom plus 6 pixels. The panel starts with the HLG
        /// image, the same one case 0 of UpdateUILogic sets.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_RFG_Speed));
            this.panel_HLG = new Siemens.Automation.UI.Controls.Panel();
            this.edit_p1115 = new Siemens.Automation.UI.Controls.ComboBox();
            this.edit_p1120_0 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p1120_1 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p311 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p1416 = new Siemens.Automation.UI.Controls.TextBox();
            this.label_p1115 = new Siemens.Automation.UI.Controls.Label();
            this.label_p1120_0 = new Siemens.Automation.UI.Controls.Label();
            this.label_p1120_1 = new Siemens.Automation.UI.Controls.Label();
            this.label_p311 = new Siemens.Automation.UI.Controls.Label();
            this.label_p1416 = new Siemens.Automation.UI.Controls.Label();
            this.label_info = new Siemens.Automation.UI.Controls.Label();
            this.icon_info = new Siemens.Automation.UI.Controls.StatusIconControl();
            this.SuspendLayout();
            // 
            // panel_HLG
            // 
            this.panel_HLG.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.HLG;
            this.panel_HLG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_HLG.Location = new System.Drawing.Point(180, 86);
            this.panel_HLG.Size = new System.Drawing.Size(463, 161);
            this.panel_HLG.TabStop = false;
            // 
            // edit_p1416
            // 
            UserControlBase.InitializeTextBox(this.edit_p1416, 250, 0, 260, 18);
            // 
            // edit_p1115
            // 
            UserControlBase.InitializeComboBox(this.edit_p1115, 250, this.edit_p1416.Bottom + 6, 260, 18);
            // 
            // edit_p311
            // 
            UserControlBase.InitializeTextBox(this.edit_p311, 70, 102, 100, 18);
            this.edit_p311.TabStop = false;
            // 
            // edit_p1120_0
            // 
            UserControlBase.InitializeTextBox(this.edit_p1120_0, 250, 250, 75, 18);
            // 
            // edit_p1120_1
            // 
            UserControlBase.InitializeTextBox(this.edit_p1120_1, 500, 250, 75, 18);
            // 
            // label_p1115
            // 
            UserControlBase.InitializeAnchorLabel(this.label_p1115, this.edit_p1115, ContentAlignment.MiddleLeft, 250, 16, 2);
            this.label_p1115.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_p311
            // 
            UserControlBase.InitializeAnchorLabel(this.label_p311, this.edit_p311, ContentAlignment.TopRight, 150, 16, 2);
            // 
            // label_p1416
            // 
            UserControlBase.InitializeAnchorLabel(this.label_p1416, this.edit_p1416, ContentAlignment.MiddleLeft, 250, 16, 2);
            // 
            // label_p1120_0
            // 
            UserControlBase.InitializeAnchorLabel(this.label_p1120_0, this.edit_p1120_0, ContentAlignment.MiddleLeft, 150, 16, 2);
            // 
            // label_p1120_1
            // 
            UserControlBase.InitializeAnchorLabel(this.label_p1120_1, this.edit_p1120_1, ContentAlignment.MiddleLeft, 150, 16, 2);
            // 
            // icon_info
            // 
            this.icon_info.Location = new System.Drawing.Point(0, 150);
            UserControlBase.AnchorControl(this.icon_info, this.label_info, ContentAlignment.MiddleLeft, 2);
            // 
            // label_info
            // 
            this.label_info.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Three;
            this.label_info.Location = new System.Drawing.Point(this.icon_info.Right + 5, 150);
            this.label_info.Size = new System.Drawing.Size(500, 60);
            // 
            // Control_RFG_Speed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel_HLG);
            this.Controls.Add(this.edit_p1115);
            this.Controls.Add(this.edit_p1120_0);
            this.Controls.Add(this.edit_p1120_1);
            this.Controls.Add(this.edit_p311);
            this.Controls.Add(this.edit_p1416);
            this.Controls.Add(this.label_p1115);
            this.Controls.Add(this.label_p1416);
            this.Controls.Add(this.label_p1120_0);
            this.Controls.Add(this.label_p1120_1);
            this.Controls.Add(this.label_p311);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.icon_info);
            this.Size = new System.Drawing.Size(642, 148);
            this.TabIndex = 0;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
