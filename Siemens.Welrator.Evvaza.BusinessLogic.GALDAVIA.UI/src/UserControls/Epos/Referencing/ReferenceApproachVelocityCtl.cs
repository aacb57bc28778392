/*
 * Builds a panel with five parameter edit rows (2600, 2599, 2609, 2611, 2608) bound to drive
 * symbols, plus a diagram picture whose image and nearby layout follow live values. Initialize
 * fetches the symbols, creates the bindings, sets localized texts and then makes the first layout
 * choice. After that, value changes of symbols 2600 and 2092 and every state change rerun the
 * choice. The choice combines bit 9 of the 2092 value with the sign of the 2600 value into one of
 * six cases. Each case sets the image, shows or hides the 2611 row and moves the 2611 and 2608
 * rows. Dispose removes the two value handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Referencing
{
    /// <summary>
    /// Description of ReferenceApproachVelocityCtl.
    /// </summary>
    internal class ReferenceApproachVelocityCtl : UserControlBase, ICustomControlInitialize
    {
        #region Fields
        /// <summary>
        /// Symbols stay null until Initialize runs with non-null parameters. Of these, only 2600
        /// and 2092 also act as event sources for relayout.
        /// </summary>
        private Symbol m_P2611Symbol;       //p2611
        private Symbol m_P2608Symbol;       //p2608
        private Symbol m_P2600Symbol;       //p2600
        private Symbol m_P2599Symbol;       //p2599
        private Symbol m_P2609Symbol;       //p2609
        /// <summary>
        /// Only used to subscribe and unsubscribe the value handler; the value itself is read
        /// through a fresh getSymbol call in HandlControlsBasedOnLedPLCData.
        /// </summary>
        private Symbol m_P2092Symbol;       //r2092
        private Siemens.Automation.UI.Controls.Label LabelCaptionApproachVelocity;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxEposRefActive;
        private Siemens.Automation.UI.Controls.Label LabelP2600;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2600;
        private Siemens.Automation.UI.Controls.Label LabelP2599;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2599;
        private Siemens.Automation.UI.Controls.Label LabelP2609;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2609;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxReferencePointCoordinate;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxZeroMark;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxTravelToReferencePosition;
        private Siemens.Automation.UI.Controls.PictureBox PictureBoxReferencingDirection;
        private Siemens.Automation.UI.Controls.Label LabelReferencePointCoordinate;
        private Siemens.Automation.UI.Controls.Label LabelZeroMark;
        private Siemens.Automation.UI.Controls.Label LabelTravelToReferencePosition;
        private Siemens.Automation.UI.Controls.Label LabelReferencingDirection;
        private Siemens.Automation.UI.Controls.Label LabelP2611;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2611;
        private Siemens.Automation.UI.Controls.Label LabelP2608;
        private Siemens.Automation.UI.Controls.TextBox EditFieldP2608;
        /// <summary>
        /// These connector pictures move together with the 2611 and 2608 rows. Their images are set
        /// in Initialize, not in InitializeComponent.
        /// </summary>
        private Siemens.Automation.UI.Controls.PictureBox pictureStLine2611;
        private Siemens.Automation.UI.Controls.PictureBox pictureStLine2608;
        #endregion
        #region Properties
        internal override int HelpId
        {
            get { return 160011; }
        }
        #endregion
        #region Construction and Destruction
        /// <summary>
        /// Builds the child controls only; unlike the factory constructor, it applies no DPI
        /// scaling and skips BaseInit.
        /// </summary>
        internal ReferenceApproachVelocityCtl()
        {            
            // Call this method at the start of the constructor.            
            InitializeComponent();
        }
        internal ReferenceApproachVelocityCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Layout stays suspended until BaseInit has run. DPI scaling is applied before
            // InitializeComponent creates the children.
            this.SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            // Call this method at the start of the constructor.
            InitializeComponent();
            base.BaseInit();
            this.ResumeLayout();
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// When parameters is null, no symbols, bindings, texts or handlers are set up, yet
        /// StateChanged still runs at the end.
        /// </summary>
        void ICustomControlInitialize.Initialize(Automation.Basics.DataBinding.IPropertyContainer propertyContainer, Automation.Basics.NameObjectCollection parameters)
        {
            this.SuspendLayout();
            if (parameters != null)
            {
                // baseInitialize runs ahead of any use of this.Symbols below.
                base.baseInitialize(propertyContainer, parameters);
                // Request symbols for the basic parameters.
                m_P2600Symbol = this.Symbols.getSymbol((ushort)2, (ushort)2600);
                m_P2599Symbol = this.Symbols.getSymbol((ushort)2, (ushort)2599);
                m_P2609Symbol = this.Symbols.getSymbol((ushort)2, (ushort)2609);
                m_P2611Symbol = this.Symbols.getSymbol((ushort)2, (ushort)2611);
                m_P2608Symbol = this.Symbols.getSymbol((ushort)2, (ushort)2608);
                m_P2092Symbol = this.Symbols.getSymbol((ushort)2, (ushort)2092);

                // The array holds exactly the five bindings created below. index is
                // pre-incremented, so slots 0 to 4 are filled; a sixth binding needs a larger
                // array, or the assignment throws IndexOutOfRangeException.
                int index = 0;
                PropertyBindings = new PropertyBinding[5];
                PropertyBindings[index] = PropertyBinding.CreatePropertyBinding(this, m_P2600Symbol, LabelP2600, EditFieldP2600, null, true, false, -1, -1);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, m_P2599Symbol, LabelP2599, EditFieldP2599, null, true, false, -1, -1);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, m_P2609Symbol, LabelP2609, EditFieldP2609, null, true, false, -1, -1);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, m_P2611Symbol, LabelP2611, EditFieldP2611, null, true, false, -1, -1);
                PropertyBindings[++index] = PropertyBinding.CreatePropertyBinding(this, m_P2608Symbol, LabelP2608, EditFieldP2608, null, true, false, -1, -1);
                
                // These texts replace the Name placeholders that InitializeComponent put into each
                // label.
                LabelCaptionApproachVelocity.Text = new MultiLanguageString(V90PNResources.Text_Label_ReferenceApproachVelocity).ToString();
                LabelP2600.Text = new MultiLanguageString(V90PNResources.Text_Label2600).ToString();
                LabelP2599.Text = new MultiLanguageString(V90PNResources.Text_Label2599).ToString();
                LabelP2611.Text = new MultiLanguageString(V90PNResources.Text_Label2611).ToString();
                LabelP2608.Text = new MultiLanguageString(V90PNResources.Text_Label2608).ToString();
                LabelP2609.Text = new MultiLanguageString(V90PNResources.Text_Label2609).ToString();
                LabelReferencePointCoordinate.Text = new MultiLanguageString(V90PNResources.Text_Label_ReferencePointCoordinate).ToString();
                LabelZeroMark.Text = new MultiLanguageString(V90PNResources.Text_Label_ZeroMark).ToString();
                LabelTravelToReferencePosition.Text = new MultiLanguageString(V90PNResources.Text_Label_TravelToReferencePosition).ToString();
                LabelReferencingDirection.Text = new MultiLanguageString(V90PNResources.Text_Label_ReferencingDirection).ToString();
                // Both connector lines use the same small image.
                pictureStLine2611.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Path_55_Small);
                pictureStLine2608.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Path_55_Small);
                // The first layout choice runs after AdaptVertical, so the Show methods' positions
                // are applied after anything it changes.
                AdaptVertical();
                HandlControlsBasedOnLedPLCData();

                // The picture depends only on these two symbols, so edits to 2599, 2609, 2611 or
                // 2608 do not trigger a relayout.
                m_P2600Symbol.ValueChangedEvent += new EventHandler(SymbolStatus_ValueChangedEvent);
                m_P2092Symbol.ValueChangedEvent += new EventHandler(SymbolStatus_ValueChangedEvent);
            }
            // Runs the base state handling and then recomputes the picture and row layout.
            StateChanged(null, null);
            this.ResumeLayout();
        }
        #endregion
        #region Private Methods

        #region Image changed by state

        /// <summary>
        /// Converts the 2092 value to int and extracts bit 9 with getBit. It also converts the 2600
        /// value, then passes the bit and the 2600 value on. Example: if getBit yields 1 and p2600
        /// reads -5, the "one, less than zero" case is chosen.
        /// </summary>
        private void HandlControlsBasedOnLedPLCData()
        {
            //r2092
            int r2092_9CurrentValue = Convert.ToInt32(this.Symbols.getSymbol((ushort)2, (ushort)2092).CurrentValue);
            //p2600
            int m_P2600_currentValue = Convert.ToInt32(this.m_P2600Symbol.CurrentValue);
            //Bit 9
            int datePlc = Convert.ToInt32(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.SymbolDescription.getBit(r2092_9CurrentValue, 9));
            HandleControlsAndImagesPosition(datePlc, m_P2600_currentValue);
        }
        /// <summary>
        /// The first argument is the single bit, not the whole 2092 value. The six branches cover
        /// bit 0 or 1 against a 2600 value that is zero, negative or positive. Any other first
        /// argument falls through and leaves the image and layout unchanged.
        /// </summary>
        private void HandleControlsAndImagesPosition(int r2092_9CurrentValue, int m_P2600_currentValue)
        {
            if (r2092_9CurrentValue == 0 && m_P2600_currentValue == 0)
            {
                ShowEposrRefActiveZeroImage();
                return;
            }
            if (r2092_9CurrentValue == 0 && m_P2600_currentValue < 0)
            {
                ShowEposrRefActiveZeroLessZeroImage();
                return;
            }
            if (r2092_9CurrentValue == 0 && m_P2600_currentValue > 0)
            {
                ShowEposrRefActiveZeroGreatZeroImage();
                return;
            }
            if (r2092_9CurrentValue == 1 && m_P2600_currentValue == 0)
            {
                ShowEposrRefActiveOneZeroImage();
                return;
            }
            if (r2092_9CurrentValue == 1 && m_P2600_currentValue < 0)
            {
                ShowEposrRefActiveOneLessZeroImage();
                return;
            }
            if (r2092_9CurrentValue == 1 && m_P2600_currentValue > 0)
            {
                ShowEposrRefActiveOneGreatZeroImage();
                return;
            }
            return;
        }
        /// <summary>
        /// Bit 1, positive value: the 2611 row sits above the 2608 row (y 59 versus 216, before
        /// scaling). Visibility is set explicitly because the zero cases hide the 2611 row and the
        /// last case applied persists.
        /// </summary>
        private void ShowEposrRefActiveOneGreatZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_Ref_Velocity_1_Great_0);
            LabelP2611.Visible = true;
            EditFieldP2611.Visible = true;
            pictureStLine2611.Visible = true;
            LabelP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 59));
            EditFieldP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 79));
            pictureStLine2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 73));
            LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 216));
            EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 236));
            pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 230));
        }

        /// <summary>
        /// Bit 1, negative value: the 2611 row moves below the 2608 row (y 270 versus 216), and its
        /// field sits 26 units under its label instead of 20.
        /// </summary>
        private void ShowEposrRefActiveOneLessZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_Ref_Velocity_1_Less_0);
            LabelP2611.Visible = true;
            EditFieldP2611.Visible = true;
            pictureStLine2611.Visible = true;
            LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 216));
            EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 236));
            pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 230));
            LabelP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 270));
            EditFieldP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 296));
            pictureStLine2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 290));
        }

        /// <summary>
        /// Bit 1, zero value: the 2611 row and its connector are hidden; only the 2608 row is
        /// placed, at y 216.
        /// </summary>
        private void ShowEposrRefActiveOneZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_Ref_Velocity_1_0);
            LabelP2611.Visible = false;
            EditFieldP2611.Visible = false;
            pictureStLine2611.Visible = false;
            LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 216));
            EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 236));
            pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 230));
        }

        /// <summary>
        /// Bit 0, positive value: the 2611 row at y 59 sits above the 2608 row, which moves up to y
        /// 119.
        /// </summary>
        private void ShowEposrRefActiveZeroGreatZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_Ref_Velocity_0_Great_0);
            LabelP2611.Visible = true;
            EditFieldP2611.Visible = true;
            pictureStLine2611.Visible = true;
            LabelP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 59));
            EditFieldP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 79));
            pictureStLine2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 73));
            LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 119));
            EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 139));
            pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 133));
        }

        /// <summary>
        /// Bit 0, negative value: the 2608 row is at y 119 and the 2611 row drops below it to y
        /// 270.
        /// </summary>
        private void ShowEposrRefActiveZeroLessZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_Ref_Velocity_0_Less_0);
            LabelP2611.Visible = true;
            EditFieldP2611.Visible = true;
            pictureStLine2611.Visible = true;
            LabelP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 270));
            EditFieldP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 296));
            pictureStLine2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 290));
            LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 119));
            EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 139));
            pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 133));

        }

        /// <summary>
        /// Bit 0, zero value: the 2611 row is hidden. The 2608 row sits at y 120, one unit lower
        /// than in the other bit-0 cases.
        /// </summary>
        private void ShowEposrRefActiveZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_Ref_Velocity_0_0);
            LabelP2611.Visible = false;
            EditFieldP2611.Visible = false;
            pictureStLine2611.Visible = false;
            LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 120));
            EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 140));
            pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 134));
        }
        /// <summary>
        /// Every state change also reevaluates the picture, so the layout tracks online state as
        /// well as value events.
        /// </summary>
        protected override void StateChanged(object sender, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.StateEventArg e)
        {
            base.StateChanged(sender, e);
            HandlControlsBasedOnLedPLCData();
        }
        /// <summary>
        /// Call this method to change the resourcestates onValueChanged by PLC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SymbolStatus_ValueChangedEvent(object sender, EventArgs e)
        {
            // The handler ignores which symbol fired and always rereads both values.
            HandlControlsBasedOnLedPLCData();
        }

        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed only on explicit disposal. A null check covers a control that
            // was never initialized with parameters.
            if (disposing)
            {
                if (m_P2600Symbol != null)
                {
                    // A new delegate instance still removes the earlier one, because delegates
                    // compare equal by target and method.
                    m_P2600Symbol.ValueChangedEvent -= new EventHandler(SymbolStatus_ValueChangedEvent);
                }
                if (m_P2092Symbol != null)
                {
                    m_P2092Symbol.ValueChangedEvent -= new EventHandler(SymbolStatus_ValueChangedEvent);
                }
            }
            // The base disposal runs in both paths, after the handlers are detached.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Sets unscaled design positions and Name-based placeholder texts. The Show methods later
        /// overwrite the 2611 and 2608 row positions with scaled points. The starting picture stays
        /// only if the layout choice falls through.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApproachVelocityCtl));
            this.LabelCaptionApproachVelocity = new Siemens.Automation.UI.Controls.Label();
            this.PictureBoxEposRefActive = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelP2600 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2600 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2599 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2599 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2609 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2609 = new Siemens.Automation.UI.Controls.TextBox();
            this.PictureBoxReferencePointCoordinate = new Siemens.Automation.UI.Controls.PictureBox();
            this.PictureBoxZeroMark = new Siemens.Automation.UI.Controls.PictureBox();
            this.PictureBoxTravelToReferencePosition = new Siemens.Automation.UI.Controls.PictureBox();
            this.PictureBoxReferencingDirection = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelReferencePointCoordinate = new Siemens.Automation.UI.Controls.Label();
            this.LabelZeroMark = new Siemens.Automation.UI.Controls.Label();
            this.LabelTravelToReferencePosition = new Siemens.Automation.UI.Controls.Label();
            this.LabelReferencingDirection = new Siemens.Automation.UI.Controls.Label();
            this.LabelP2611 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2611 = new Siemens.Automation.UI.Controls.TextBox();
            this.pictureStLine2611 = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelP2608 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2608 = new Siemens.Automation.UI.Controls.TextBox();
            this.pictureStLine2608 = new Siemens.Automation.UI.Controls.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxEposRefActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2600)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2599)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2609)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2611)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2608)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStLine2611)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStLine2608)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelCaptionApproachVelocity
            // 
            this.LabelCaptionApproachVelocity.Location = new System.Drawing.Point(0, 0);
            this.LabelCaptionApproachVelocity.Font = new System.Drawing.Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(14f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LabelCaptionApproachVelocity.Name = "LabelCaptionApproachVelocity";
            this.LabelCaptionApproachVelocity.Size = new System.Drawing.Size(500, 20);
            // 
            // PictureBoxEposRefActive
            // 
            this.PictureBoxEposRefActive.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_ref_Active_0_Great_0);
            this.PictureBoxEposRefActive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBoxEposRefActive.ControlToolTipSupport = null;
            this.PictureBoxEposRefActive.Location = new System.Drawing.Point(220, 65);
            this.PictureBoxEposRefActive.Name = "PictureBoxEposRefActive";
            this.PictureBoxEposRefActive.Size = new System.Drawing.Size(455, 335);
            // 
            // LabelP2600
            // 
            this.LabelP2600.Location = new System.Drawing.Point(215, 410);
            this.LabelP2600.Name = "LabelP2600";
            this.LabelP2600.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Form;
            this.LabelP2600.Size = new System.Drawing.Size(250, 18);
            this.LabelP2600.Style = Siemens.Automation.UI.Controls.LabelStyle.Parameter;
            this.LabelP2600.Text = this.LabelP2600.Name;
            this.LabelP2600.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldP2600
            // 
            this.EditFieldP2600.Location = new System.Drawing.Point(470, 410);
            this.EditFieldP2600.Name = "EditFieldP2600";
            this.EditFieldP2600.ShouldValidateValue = true;
            this.EditFieldP2600.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2600.Text = "";
            this.EditFieldP2600.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabelP2599
            // 
            this.LabelP2599.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2599.Location = new System.Drawing.Point(215, 440);
            this.LabelP2599.Name = "LabelP2599";
            this.LabelP2599.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Form;
            this.LabelP2599.Size = new System.Drawing.Size(250, 18);
            this.LabelP2599.Style = Siemens.Automation.UI.Controls.LabelStyle.Parameter;
            this.LabelP2599.Text = this.LabelP2599.Name;
            this.LabelP2599.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldP2599
            // 
            this.EditFieldP2599.Location = new System.Drawing.Point(470, 440);
            this.EditFieldP2599.Name = "EditFieldP2599";
            this.EditFieldP2599.ShouldValidateValue = true;
            this.EditFieldP2599.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2599.Text = "";
            this.EditFieldP2599.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabelP2609
            // 
            this.LabelP2609.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2609.Location = new System.Drawing.Point(165, 470);
            this.LabelP2609.Name = "LabelP609";
            this.LabelP2609.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Form;
            this.LabelP2609.Size = new System.Drawing.Size(300, 18);
            this.LabelP2609.Style = Siemens.Automation.UI.Controls.LabelStyle.Parameter;
            this.LabelP2609.Text = this.LabelP2609.Name;
            this.LabelP2609.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditFieldP2609
            // 
            this.EditFieldP2609.Location = new System.Drawing.Point(470, 470);
            this.EditFieldP2609.Name = "EditFieldP2609";
            this.EditFieldP2609.ShouldValidateValue = true;
            this.EditFieldP2609.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2609.Text = "";
            this.EditFieldP2609.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // PictureBoxReferencePointCoordinate
            // 
            this.PictureBoxReferencePointCoordinate.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Referencing_Coordinate);
            this.PictureBoxReferencePointCoordinate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBoxReferencePointCoordinate.ControlToolTipSupport = null;
            this.PictureBoxReferencePointCoordinate.Location = new System.Drawing.Point(690, 270);
            this.PictureBoxReferencePointCoordinate.Name = "PictureBoxReferencePointCoordinate";
            this.PictureBoxReferencePointCoordinate.Size = new System.Drawing.Size(23, 23);
            // 
            // LabelReferencePointCoordinate
            // 
            this.LabelReferencePointCoordinate.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelReferencePointCoordinate.Location = new System.Drawing.Point(715, 273);
            this.LabelReferencePointCoordinate.Name = "LabelReferencePointCoordinate";
            this.LabelReferencePointCoordinate.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Form;
            this.LabelReferencePointCoordinate.Size = new System.Drawing.Size(260, 18);
            this.LabelReferencePointCoordinate.Style = Siemens.Automation.UI.Controls.LabelStyle.Parameter;
            this.LabelReferencePointCoordinate.Text = this.LabelReferencePointCoordinate.Name;
            this.LabelReferencePointCoordinate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxZeroMark
            // 
            this.PictureBoxZeroMark.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.ZeroMark);
            this.PictureBoxZeroMark.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBoxZeroMark.ControlToolTipSupport = null;
            this.PictureBoxZeroMark.Location = new System.Drawing.Point(690, 300);
            this.PictureBoxZeroMark.Name = "PictureBoxZeroMark";
            this.PictureBoxZeroMark.Size = new System.Drawing.Size(23, 23);
            // 
            // LabelZeroMark
            // 
            this.LabelZeroMark.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelZeroMark.Location = new System.Drawing.Point(715, 303);
            this.LabelZeroMark.Name = "LabelZeroMark";
            this.LabelZeroMark.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Form;
            this.LabelZeroMark.Size = new System.Drawing.Size(260, 18);
            this.LabelZeroMark.Style = Siemens.Automation.UI.Controls.LabelStyle.Parameter;
            this.LabelZeroMark.Text = this.LabelZeroMark.Name;
            this.LabelZeroMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxTravelToReferencePosition
            // 
            this.PictureBoxTravelToReferencePosition.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Travels_To_Reference_Position);
            this.PictureBoxTravelToReferencePosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBoxTravelToReferencePosition.ControlToolTipSupport = null;
            this.PictureBoxTravelToReferencePosition.Location = new System.Drawing.Point(690, 330);
            this.PictureBoxTravelToReferencePosition.Name = "PictureBoxTravelToReferencePosition";
            this.PictureBoxTravelToReferencePosition.Size = new System.Drawing.Size(23, 23);
            // 
            // LabelTravelToReferencePosition
            // 
            this.LabelTravelToReferencePosition.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelTravelToReferencePosition.Location = new System.Drawing.Point(715, 333);
            this.LabelTravelToReferencePosition.Name = "LabelTravelToReferencePosition";
            this.LabelTravelToReferencePosition.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Form;
            this.LabelTravelToReferencePosition.Size = new System.Drawing.Size(260, 18);
            this.LabelTravelToReferencePosition.Style = Siemens.Automation.UI.Controls.LabelStyle.Parameter;
            this.LabelTravelToReferencePosition.Text = this.LabelTravelToReferencePosition.Name;
            this.LabelTravelToReferencePosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelReferencingDirection
            // 
            this.LabelReferencingDirection.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelReferencingDirection.Location = new System.Drawing.Point(715, 353);
            this.LabelReferencingDirection.Name = "LabelReferencingDirection";
            this.LabelReferencingDirection.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Form;
            this.LabelReferencingDirection.Size = new System.Drawing.Size(260, 18);
            this.LabelReferencingDirection.Style = Siemens.Automation.UI.Controls.LabelStyle.Parameter;
            this.LabelReferencingDirection.Text = this.LabelReferencingDirection.Name;
            this.LabelReferencingDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxReferencingDirection
            // 
            this.PictureBoxReferencingDirection.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Referencing_Direction);
            this.PictureBoxReferencingDirection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBoxReferencingDirection.ControlToolTipSupport = null;
            this.PictureBoxReferencingDirection.Location = new System.Drawing.Point(690, 350);
            this.PictureBoxReferencingDirection.Name = "PictureBoxReferencingDirection";
            this.PictureBoxReferencingDirection.Size = new System.Drawing.Size(23, 23);
            // 
            // LabelP2611
            // 
            this.LabelP2611.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2611.Location = new System.Drawing.Point(7, 119);
            this.LabelP2611.Name = "LabelP2611";
            this.LabelP2611.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Form;
            this.LabelP2611.Size = new System.Drawing.Size(140, 18);
            this.LabelP2611.Style = Siemens.Automation.UI.Controls.LabelStyle.Parameter;
            this.LabelP2611.Text = this.LabelP2611.Name;
            this.LabelP2611.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditFieldP2611
            // 
            this.EditFieldP2611.Location = new System.Drawing.Point(7, 139);
            this.EditFieldP2611.Name = "EditFieldP2611";
            this.EditFieldP2611.ShouldValidateValue = true;
            this.EditFieldP2611.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2611.Text = "";
            this.EditFieldP2611.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pictureStLine2611
            // 
            this.pictureStLine2611.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureStLine2611.ControlToolTipSupport = null;
            this.pictureStLine2611.Location = new System.Drawing.Point(187, 133);
            this.pictureStLine2611.Name = "pictureStLine2611";
            this.pictureStLine2611.Size = new System.Drawing.Size(40, 30);
            // 
            // LabelP2608
            // 
            this.LabelP2608.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.LabelP2608.Location = new System.Drawing.Point(7, 216);
            this.LabelP2608.Name = "LabelP2608";
            this.LabelP2608.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Form;
            this.LabelP2608.Size = new System.Drawing.Size(140, 18);
            this.LabelP2608.Style = Siemens.Automation.UI.Controls.LabelStyle.Parameter;
            this.LabelP2608.Text = this.LabelP2608.Name;
            this.LabelP2608.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditFieldP2608
            // 
            this.EditFieldP2608.Location = new System.Drawing.Point(7, 236);
            this.EditFieldP2608.Name = "EditFieldP2608";
            this.EditFieldP2608.ShouldValidateValue = true;
            this.EditFieldP2608.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2608.Text = "";
            this.EditFieldP2608.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pictureStLine2608
            // 
            this.pictureStLine2608.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureStLine2608.ControlToolTipSupport = null;
            this.pictureStLine2608.Location = new System.Drawing.Point(187, 230);
            this.pictureStLine2608.Name = "pictureStLine2608";
            this.pictureStLine2608.Size = new System.Drawing.Size(40, 30);
            // 
            // this
            // 
            this.Size = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.LabelCaptionApproachVelocity);
            this.Controls.Add(this.PictureBoxEposRefActive);
            this.Controls.Add(this.LabelP2600);
            this.Controls.Add(this.EditFieldP2600);
            this.Controls.Add(this.LabelP2599);
            this.Controls.Add(this.EditFieldP2599);
            this.Controls.Add(this.LabelP2609);
            this.Controls.Add(this.EditFieldP2609);
            this.Controls.Add(this.PictureBoxReferencePointCoordinate);
            this.Controls.Add(this.LabelReferencePointCoordinate);
            this.Controls.Add(this.PictureBoxZeroMark);
            this.Controls.Add(this.LabelZeroMark);
            this.Controls.Add(this.PictureBoxTravelToReferencePosition);
            this.Controls.Add(this.LabelTravelToReferencePosition);
            this.Controls.Add(this.PictureBoxReferencingDirection);
            this.Controls.Add(this.LabelReferencingDirection);
            this.Controls.Add(this.LabelP2611);
            this.Controls.Add(this.EditFieldP2611);
            this.Controls.Add(this.LabelP2608);
            this.Controls.Add(this.EditFieldP2608);
            this.Controls.Add(this.pictureStLine2611);
            this.Controls.Add(this.pictureStLine2608);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxEposRefActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2600)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2599)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2609)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2611)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2608)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStLine2611)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStLine2608)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
