/*
 * A WinForms user control that binds seven group-2 symbols (2600, 2599, 2609, 2606, 2605, 2611,
 * 2608) to label and text-box pairs, and shows them beside a diagram. Initialize resolves the
 * symbols, creates one property binding per pair, fills in localized texts and sets the first
 * layout. The diagram and the places of the 2605, 2611 and 2608 groups depend on two inputs: the
 * value at bit position 9 of symbol 2092 and the sign of symbol 2600's value. A value change on
 * either symbol, and every StateChanged call, sends control through
 * HandlControlsBasedOnLedPLCData, which picks one of six Show methods. Dispose removes the two
 * event subscriptions.
 */
using System;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.UI;
using System.ComponentModel;
using System.Drawing;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration;
using Siemens.Welrator.HwConfiguration.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using System.Windows.Forms;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Automation.UI.Controls.Grid;
using System.Windows.Forms.Design;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using PictureBox = Siemens.Automation.UI.Controls.PictureBox;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Referencing
{
    /// <summary>
    /// Implements ICustomControlInitialize, so the symbols, bindings and texts exist only after
    /// Initialize has run with non-null parameters; until then the symbol fields are null and the
    /// labels show their control names.
    /// </summary>
    internal class ApproachVelocityCtl : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// Each symbol field is filled by a getSymbol(2, n) lookup in Initialize; only
        /// m_P2600Symbol and m_P2092Symbol also carry a ValueChangedEvent subscription.
        /// </summary>
        private Symbol m_P2600Symbol;
        private Symbol m_P2599Symbol;
        private Symbol m_P2609Symbol;
        private Symbol m_P2606Symbol;
        private Symbol m_P2605Symbol;
        private Symbol m_P2611Symbol;
        private Symbol m_P2608Symbol;
        /// <summary>
        /// Has no binding or edit field; it is kept so its ValueChangedEvent can be subscribed and
        /// later unsubscribed in Dispose, while HandlControlsBasedOnLedPLCData looks symbol 2092 up
        /// again through base.Symbols.
        /// </summary>
        private Symbol m_P2092Symbol;
        private Label LabelCaptionApproachVelocity;
        private PictureBox PictureBoxEposRefActive;
        private Label LabelP2600;
        private TextBox EditFieldP2600;
        private Label LabelP2599;
        private TextBox EditFieldP2599;
        private Label LabelP2609;
        private TextBox EditFieldP2609;
        private Label LabelP2606;
        private TextBox EditFieldP2606;
        private PictureBox PictureBoxReferencePointCoordinate;
        private PictureBox PictureBoxReferenceCam;
        private PictureBox PictureBoxZeroMark;
        private PictureBox PictureBoxTravelToReferencePosition;
        private PictureBox PictureBoxReferencingDirection;
        private PictureBox PictureBoxApproachDirection;
        private Label LabelReferencePointCoordinate;
        private Label LabelReferenceCam;
        private Label LabelZeroMark;
        private Label LabelTravelToReferencePosition;
        private Label LabelReferencingDirection;
        private Label LabelApproachDirection;
        private Label LabelP2605;
        private TextBox EditFieldP2605;
        private Label LabelP2611;
        private TextBox EditFieldP2611;
        private Label LabelP2608;
        private TextBox EditFieldP2608;
        /// <summary>
        /// Each of these three pictures belongs to the 2605, 2611 or 2608 group and is always moved
        /// with that group's label and edit field, 180 pixels to the right of the label's x before
        /// scaling.
        /// </summary>
        private PictureBox pictureBoxStLineP2605;
        private PictureBox pictureStLine2611;
        private PictureBox pictureStLine2608;

        /// <summary>
        /// A fixed value; every instance of this control reports the same help id.
        /// </summary>
        internal override int HelpId
        {
            get
            {
                return 160011;
            }
        }

        /// <summary>
        /// Builds the child controls only; unlike the factory constructor it neither applies DPI
        /// scaling nor calls BaseInit.
        /// </summary>
        internal ApproachVelocityCtl()
        {
            InitializeComponent();
        }

        internal ApproachVelocityCtl(IUserControlFactory factory) : base(factory)
        {
            // Layout stays suspended until DPI scaling, control creation and BaseInit are done, so
            // no layout pass runs on a half-built control.
            SuspendLayout();
            // Scaling is applied to this control before InitializeComponent creates and adds the
            // children.
            Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// Suspends layout for the whole setup; StateChanged and ResumeLayout run even when
        /// parameters is null, so the layout call still happens then but stops at its null check on
        /// m_P2600Symbol.
        /// </summary>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            SuspendLayout();
            if (parameters != null)
            {
                // Runs before the symbol lookups below, which read base.Symbols.
                base.baseInitialize(propertyContainer, parameters);
                this.m_P2600Symbol = base.Symbols.getSymbol(2, 2600);
                this.m_P2599Symbol = base.Symbols.getSymbol(2, 2599);
                this.m_P2609Symbol = base.Symbols.getSymbol(2, 2609);
                this.m_P2606Symbol = base.Symbols.getSymbol(2, 2606);
                this.m_P2605Symbol = base.Symbols.getSymbol(2, 2605);
                this.m_P2611Symbol = base.Symbols.getSymbol(2, 2611);
                this.m_P2608Symbol = base.Symbols.getSymbol(2, 2608);
                this.m_P2092Symbol = base.Symbols.getSymbol(2, 2092);

                // Each binding after the first pre-increments the index, so the seven calls fill
                // slots 0 to 6; adding a binding without enlarging the array of 7 throws
                // IndexOutOfRangeException.
                int propertyBindingIndex = 0;
                base.PropertyBindings = new Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding[7];
                // Each binding ties one symbol to its label and edit field; all seven calls pass
                // the same trailing arguments.
                base.PropertyBindings[propertyBindingIndex] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(this, this.m_P2600Symbol, this.LabelP2600, this.EditFieldP2600, null, true, false, -1, -1);
                base.PropertyBindings[++propertyBindingIndex] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(this, this.m_P2599Symbol, this.LabelP2599, this.EditFieldP2599, null, true, false, -1, -1);
                base.PropertyBindings[++propertyBindingIndex] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(this, this.m_P2609Symbol, this.LabelP2609, this.EditFieldP2609, null, true, false, -1, -1);
                base.PropertyBindings[++propertyBindingIndex] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(this, this.m_P2606Symbol, this.LabelP2606, this.EditFieldP2606, null, true, false, -1, -1);
                base.PropertyBindings[++propertyBindingIndex] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(this, this.m_P2605Symbol, this.LabelP2605, this.EditFieldP2605, null, true, false, -1, -1);
                base.PropertyBindings[++propertyBindingIndex] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(this, this.m_P2611Symbol, this.LabelP2611, this.EditFieldP2611, null, true, false, -1, -1);
                base.PropertyBindings[++propertyBindingIndex] = Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(this, this.m_P2608Symbol, this.LabelP2608, this.EditFieldP2608, null, true, false, -1, -1);

                // Replaces the placeholder texts InitializeComponent set from each control's Name.
                this.LabelCaptionApproachVelocity.Text = new MultiLanguageString(V90PNResources.Text_Label_ReferenceApproachVelocity).ToString();
                this.LabelP2600.Text = new MultiLanguageString(V90PNResources.Text_Label2600).ToString();
                this.LabelP2599.Text = new MultiLanguageString(V90PNResources.Text_Label2599).ToString();
                this.LabelP2609.Text = new MultiLanguageString(V90PNResources.Text_Label2609).ToString();
                this.LabelP2606.Text = new MultiLanguageString(V90PNResources.Text_Label2606).ToString();
                this.LabelP2605.Text = new MultiLanguageString(V90PNResources.Text_Label2605).ToString();
                this.LabelP2611.Text = new MultiLanguageString(V90PNResources.Text_Label2611).ToString();
                this.LabelP2608.Text = new MultiLanguageString(V90PNResources.Text_Label2608).ToString();

                this.LabelReferencePointCoordinate.Text = new MultiLanguageString(V90PNResources.Text_Label_ReferencePointCoordinate).ToString();
                this.LabelReferenceCam.Text = new MultiLanguageString(V90PNResources.Text_Label_ReferenceCam).ToString();
                this.LabelZeroMark.Text = new MultiLanguageString(V90PNResources.Text_Label_ZeroMark).ToString();
                this.LabelTravelToReferencePosition.Text = new MultiLanguageString(V90PNResources.Text_Label_TravelToReferencePosition).ToString();
                this.LabelReferencingDirection.Text = new MultiLanguageString(V90PNResources.Text_Label_ReferencingDirection).ToString();
                this.LabelApproachDirection.Text = new MultiLanguageString(V90PNResources.Text_Label_ApproachDirection).ToString();

                // The three line pictures get their images only here, so without Initialize they
                // stay empty.
                this.pictureBoxStLineP2605.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Path_55_Small);
                this.pictureStLine2611.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Path_55_Small);
                this.pictureStLine2608.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Path_55_Small);
                
                this.AdaptVertical();

                // Sets the diagram and field positions from the symbols' current values before any
                // change event can arrive.
                this.HandlControlsBasedOnLedPLCData();

                // Both symbols feed the layout decision, so one shared handler redraws on a change
                // in either.
                this.m_P2600Symbol.ValueChangedEvent += this.SymbolStatus_ValueChangedEvent;
                this.m_P2092Symbol.ValueChangedEvent += this.SymbolStatus_ValueChangedEvent;
            }

            // With non-null parameters this computes the same layout a second time, since
            // StateChanged also calls HandlControlsBasedOnLedPLCData.
            this.StateChanged(null, null);
            ResumeLayout();
        }

        /// <summary>
        /// Reduces the two symbol values to integers and hands them to
        /// HandleControlsAndImagesPosition; with no symbols resolved it changes nothing and leaves
        /// the InitializeComponent layout.
        /// </summary>
        private void HandlControlsBasedOnLedPLCData()
        {
            if (this.m_P2600Symbol == null)
            {
                return;
            }

            // Convert.ToInt32 rounds a non-integral value to the nearest integer, with ties going
            // to the even one, so a 2600 value of 0.4 becomes 0 and takes a "zero" branch, while
            // 0.6 becomes 1 and counts as positive.
            int r2092_9CurrentValue = Convert.ToInt32(SymbolDescription.getBit(Convert.ToInt32(base.Symbols.getSymbol(2, 2092).CurrentValue), 9));
            int m_P2600_currentValue = Convert.ToInt32(this.m_P2600Symbol.CurrentValue);

            this.HandleControlsAndImagesPosition(r2092_9CurrentValue, m_P2600_currentValue);
        }

        /// <summary>
        /// Picks one of six layouts from the 2092 value (0 or 1) and the sign of the 2600 value;
        /// for example 1 and -5 select ShowEposrRefActiveOneLessZeroImage. Any other value of
        /// r2092_9CurrentValue matches no branch and leaves the current layout as it is.
        /// </summary>
        private void HandleControlsAndImagesPosition(int r2092_9CurrentValue, int m_P2600_currentValue)
        {
            if (r2092_9CurrentValue == 0 && m_P2600_currentValue == 0)
            {
                this.ShowEposrRefActiveZeroImage();
                return;
            }

            if (r2092_9CurrentValue == 0 && m_P2600_currentValue < 0)
            {
                this.ShowEposrRefActiveZeroLessZeroImage();
                return;
            }

            if (r2092_9CurrentValue == 0 && m_P2600_currentValue > 0)
            {
                this.ShowEposrRefActiveZeroGreatZeroImage();
                return;
            }

            if (r2092_9CurrentValue == 1 && m_P2600_currentValue == 0)
            {
                this.ShowEposrRefActiveOneZeroImage();
                return;
            }

            if (r2092_9CurrentValue == 1 && m_P2600_currentValue < 0)
            {
                this.ShowEposrRefActiveOneLessZeroImage();
                return;
            }

            if (r2092_9CurrentValue == 1 && m_P2600_currentValue > 0)
            {
                this.ShowEposrRefActiveOneGreatZeroImage();
                return;
            }
        }

        /// <summary>
        /// Case 1 with 2600 positive: 2611 group in the top slot (y 59/79/73), 2608 in the middle
        /// slot (119/139/133), 2605 in the bottom slot (270/296/290). Every point passes through
        /// GetScaledPoint, because InitializeComponent's points are unscaled design values.
        /// </summary>
        private void ShowEposrRefActiveOneGreatZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_ref_Active_1_Great_0);
            this.LabelP2611.Visible = true;
            this.EditFieldP2611.Visible = true;
            this.pictureStLine2611.Visible = true;
            this.LabelP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 59));
            this.EditFieldP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 79));
            this.pictureStLine2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 73));
            this.LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 119));
            this.EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 139));
            this.pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 133));
            this.LabelP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 270));
            this.EditFieldP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 296));
            this.pictureBoxStLineP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 290));
        }

        /// <summary>
        /// Case 1 with 2600 negative: 2608 in the middle slot, 2611 in the lower slot
        /// (216/236/230), 2605 in the bottom slot; the top slot stays empty.
        /// </summary>
        private void ShowEposrRefActiveOneLessZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_ref_Active_1_Less_0);
            this.LabelP2611.Visible = true;
            this.EditFieldP2611.Visible = true;
            this.pictureStLine2611.Visible = true;
            this.LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 119));
            this.EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 139));
            this.pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 133));
            this.LabelP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 216));
            this.EditFieldP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 236));
            this.pictureStLine2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 230));
            this.LabelP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 270));
            this.EditFieldP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 296));
            this.pictureBoxStLineP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 290));
        }

        /// <summary>
        /// Case 1 with 2600 zero: the 2611 group is hidden and not moved, 2608 sits in the middle
        /// slot and 2605 in the bottom slot. Each case that shows 2611 sets its location again, so
        /// its stale position never appears.
        /// </summary>
        private void ShowEposrRefActiveOneZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_ref_Active_1_0);
            this.LabelP2611.Visible = false;
            this.EditFieldP2611.Visible = false;
            this.pictureStLine2611.Visible = false;
            this.LabelP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 270));
            this.EditFieldP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 296));
            this.pictureBoxStLineP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 290));
            this.LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 119));
            this.EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 139));
            this.pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 133));
        }

        /// <summary>
        /// Case 0 with 2600 positive: 2605 on top, 2611 in the middle slot, 2608 in the lower slot.
        /// This matches the start positions and diagram set in InitializeComponent.
        /// </summary>
        private void ShowEposrRefActiveZeroGreatZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_ref_Active_0_Great_0);
            this.LabelP2611.Visible = true;
            this.EditFieldP2611.Visible = true;
            this.pictureStLine2611.Visible = true;
            this.LabelP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 119));
            this.EditFieldP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 139));
            this.pictureStLine2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 133));
            this.LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 216));
            this.EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 236));
            this.pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 230));
            this.LabelP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 59));
            this.EditFieldP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 79));
            this.pictureBoxStLineP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 73));
        }

        /// <summary>
        /// Case 0 with 2600 negative: 2605 on top, 2608 in the lower slot, 2611 in the bottom slot.
        /// </summary>
        private void ShowEposrRefActiveZeroLessZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_ref_Active_0_Less_0);
            this.LabelP2611.Visible = true;
            this.EditFieldP2611.Visible = true;
            this.pictureStLine2611.Visible = true;
            this.LabelP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 270));
            this.EditFieldP2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 296));
            this.pictureStLine2611.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 290));
            this.LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 216));
            this.EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 236));
            this.pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 230));
            this.LabelP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 59));
            this.EditFieldP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 79));
            this.pictureBoxStLineP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 73));
        }

        /// <summary>
        /// Case 0 with 2600 zero: 2611 is hidden, 2605 is on top and 2608 is in the lower slot.
        /// </summary>
        private void ShowEposrRefActiveZeroImage()
        {
            this.PictureBoxEposRefActive.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_ref_Active_0_0);
            this.LabelP2611.Visible = false;
            this.EditFieldP2611.Visible = false;
            this.pictureStLine2611.Visible = false;
            this.LabelP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 216));
            this.EditFieldP2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 236));
            this.pictureStLine2608.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 230));
            this.LabelP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 59));
            this.EditFieldP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(7, 79));
            this.pictureBoxStLineP2605.Location = DpiAwarenessHelper.GetScaledPoint(new Point(187, 73));
        }

        /// <summary>
        /// The base handling runs first, then the layout is recomputed from the symbols' current
        /// values.
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            base.StateChanged(sender, e);
            this.HandlControlsBasedOnLedPLCData();
        }

        /// <summary>
        /// Shared by both subscribed symbols; sender and arguments are ignored because the layout
        /// is always rebuilt from both values.
        /// </summary>
        private void SymbolStatus_ValueChangedEvent(object sender, EventArgs e)
        {
            this.HandlControlsBasedOnLedPLCData();
        }

        /// <summary>
        /// The null checks cover a control whose Initialize never ran or got null parameters, where
        /// no subscription was made.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_P2600Symbol != null)
                {
                    this.m_P2600Symbol.ValueChangedEvent -= this.SymbolStatus_ValueChangedEvent;
                }

                if (this.m_P2092Symbol != null)
                {
                    this.m_P2092Symbol.ValueChangedEvent -= this.SymbolStatus_ValueChangedEvent;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places all child controls at unscaled design points; only the caption font
        /// size and the images go through the DPI helpers here. The start places of the 2605, 2611
        /// and 2608 groups and the diagram image match the layout of
        /// ShowEposrRefActiveZeroGreatZeroImage, which stays until HandlControlsBasedOnLedPLCData
        /// replaces it. Each label's Text is its Name, and Initialize later replaces it with a
        /// localized string. The BeginInit and EndInit calls bracket the setup of the controls that
        /// support ISupportInitialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ApproachVelocityCtl));
            this.LabelCaptionApproachVelocity = new Siemens.Automation.UI.Controls.Label();
            this.PictureBoxEposRefActive = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelP2600 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2600 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2599 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2599 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2609 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2609 = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2606 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2606 = new Siemens.Automation.UI.Controls.TextBox();
            this.PictureBoxReferencePointCoordinate = new Siemens.Automation.UI.Controls.PictureBox();
            this.PictureBoxReferenceCam = new Siemens.Automation.UI.Controls.PictureBox();
            this.PictureBoxZeroMark = new Siemens.Automation.UI.Controls.PictureBox();
            this.PictureBoxTravelToReferencePosition = new Siemens.Automation.UI.Controls.PictureBox();
            this.PictureBoxReferencingDirection = new Siemens.Automation.UI.Controls.PictureBox();
            this.PictureBoxApproachDirection = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelReferencePointCoordinate = new Siemens.Automation.UI.Controls.Label();
            this.LabelReferenceCam = new Siemens.Automation.UI.Controls.Label();
            this.LabelZeroMark = new Siemens.Automation.UI.Controls.Label();
            this.LabelTravelToReferencePosition = new Siemens.Automation.UI.Controls.Label();
            this.LabelReferencingDirection = new Siemens.Automation.UI.Controls.Label();
            this.LabelApproachDirection = new Siemens.Automation.UI.Controls.Label();
            this.LabelP2605 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2605 = new Siemens.Automation.UI.Controls.TextBox();
            this.pictureBoxStLineP2605 = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelP2611 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2611 = new Siemens.Automation.UI.Controls.TextBox();
            this.pictureStLine2611 = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelP2608 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2608 = new Siemens.Automation.UI.Controls.TextBox();
            this.pictureStLine2608 = new Siemens.Automation.UI.Controls.PictureBox();
            ((ISupportInitialize)(this.PictureBoxEposRefActive)).BeginInit();
            ((ISupportInitialize)(this.EditFieldP2600)).BeginInit();
            ((ISupportInitialize)(this.EditFieldP2599)).BeginInit();
            ((ISupportInitialize)(this.EditFieldP2609)).BeginInit();
            ((ISupportInitialize)(this.EditFieldP2606)).BeginInit();
            ((ISupportInitialize)(this.EditFieldP2605)).BeginInit();
            ((ISupportInitialize)(this.EditFieldP2611)).BeginInit();
            ((ISupportInitialize)(this.EditFieldP2608)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxStLineP2605)).BeginInit();
            ((ISupportInitialize)(this.pictureStLine2611)).BeginInit();
            ((ISupportInitialize)(this.pictureStLine2608)).BeginInit();
            this.SuspendLayout();
            this.LabelCaptionApproachVelocity.Location = new Point(0, 0);
            this.LabelCaptionApproachVelocity.Font = new Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(14f), FontStyle.Bold, GraphicsUnit.Pixel);
            this.LabelCaptionApproachVelocity.Name = "LabelCaptionApproachVelocity";
            this.LabelCaptionApproachVelocity.Size = new Size(500, 20);
            this.PictureBoxEposRefActive.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Epos_ref_Active_0_Great_0);
            this.PictureBoxEposRefActive.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxEposRefActive.ControlToolTipSupport = null;
            this.PictureBoxEposRefActive.Location = new Point(220, 65);
            this.PictureBoxEposRefActive.Name = "PictureBoxEposRefActive";
            this.PictureBoxEposRefActive.Size = new Size(455, 335);
            this.LabelP2600.Location = new Point(215, 410);
            this.LabelP2600.Name = "LabelP2600";
            this.LabelP2600.SchemaType = SchemaType.Static;
            this.LabelP2600.Size = new Size(250, 18);
            this.LabelP2600.Style = LabelStyle.Standard;
            this.LabelP2600.Text = this.LabelP2600.Name;
            this.LabelP2600.TextAlign = ContentAlignment.MiddleRight;
            this.EditFieldP2600.Location = new Point(470, 410);
            this.EditFieldP2600.Name = "EditFieldP2600";
            this.EditFieldP2600.ShouldValidateValue = true;
            this.EditFieldP2600.Size = new Size(180, 18);
            this.EditFieldP2600.Text = "";
            this.EditFieldP2600.TextAlign = HorizontalAlignment.Right;
            this.LabelP2599.LabelLines = LabelLine.Two;
            this.LabelP2599.Location = new Point(215, 440);
            this.LabelP2599.Name = "LabelP2599";
            this.LabelP2599.SchemaType = SchemaType.Static;
            this.LabelP2599.Size = new Size(250, 18);
            this.LabelP2599.Style = LabelStyle.Standard;
            this.LabelP2599.Text = this.LabelP2599.Name;
            this.LabelP2599.TextAlign = ContentAlignment.MiddleRight;
            this.EditFieldP2599.Location = new Point(470, 440);
            this.EditFieldP2599.Name = "EditFieldP2599";
            this.EditFieldP2599.ShouldValidateValue = true;
            this.EditFieldP2599.Size = new Size(180, 18);
            this.EditFieldP2599.Text = "";
            this.EditFieldP2599.TextAlign = HorizontalAlignment.Right;
            this.LabelP2609.LabelLines = LabelLine.Two;
            this.LabelP2609.Location = new Point(165, 470);
            this.LabelP2609.Name = "LabelP609";
            this.LabelP2609.SchemaType = SchemaType.Static;
            this.LabelP2609.Size = new Size(300, 18);
            this.LabelP2609.Style = LabelStyle.Standard;
            this.LabelP2609.Text = this.LabelP2609.Name;
            this.LabelP2609.TextAlign = ContentAlignment.MiddleRight;
            this.EditFieldP2609.Location = new Point(470, 470);
            this.EditFieldP2609.Name = "EditFieldP2609";
            this.EditFieldP2609.ShouldValidateValue = true;
            this.EditFieldP2609.Size = new Size(180, 18);
            this.EditFieldP2609.Text = "";
            this.EditFieldP2609.TextAlign = HorizontalAlignment.Right;
            this.LabelP2606.LabelLines = LabelLine.Two;
            this.LabelP2606.Location = new Point(135, 500);
            this.LabelP2606.Name = "LabelP2606";
            this.LabelP2606.SchemaType = SchemaType.Static;
            this.LabelP2606.Size = new Size(330, 18);
            this.LabelP2606.Style = LabelStyle.Standard;
            this.LabelP2606.Text = this.LabelP2606.Name;
            this.LabelP2606.TextAlign = ContentAlignment.MiddleRight;
            this.EditFieldP2606.Location = new Point(470, 500);
            this.EditFieldP2606.Name = "EditFieldP2606";
            this.EditFieldP2606.ShouldValidateValue = true;
            this.EditFieldP2606.Size = new Size(180, 18);
            this.EditFieldP2606.Text = "";
            this.EditFieldP2606.TextAlign = HorizontalAlignment.Right;
            this.PictureBoxReferencePointCoordinate.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Referencing_Coordinate);
            this.PictureBoxReferencePointCoordinate.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxReferencePointCoordinate.ControlToolTipSupport = null;
            this.PictureBoxReferencePointCoordinate.Location = new Point(690, 240);
            this.PictureBoxReferencePointCoordinate.Name = "PictureBoxReferencePointCoordinate";
            this.PictureBoxReferencePointCoordinate.Size = new Size(23, 23);
            this.LabelReferencePointCoordinate.LabelLines = LabelLine.Two;
            this.LabelReferencePointCoordinate.Location = new Point(715, 242);
            this.LabelReferencePointCoordinate.Name = "LabelReferencePointCoordinate";
            this.LabelReferencePointCoordinate.SchemaType = SchemaType.Static;
            this.LabelReferencePointCoordinate.Size = new Size(260, 18);
            this.LabelReferencePointCoordinate.Style = LabelStyle.Standard;
            this.LabelReferencePointCoordinate.Text = this.LabelReferencePointCoordinate.Name;
            this.LabelReferencePointCoordinate.TextAlign = ContentAlignment.MiddleLeft;
            this.PictureBoxReferenceCam.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Reference_Cam);
            this.PictureBoxReferenceCam.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxReferenceCam.ControlToolTipSupport = null;
            this.PictureBoxReferenceCam.Location = new Point(690, 270);
            this.PictureBoxReferenceCam.Name = "PictureBoxReferenceCam";
            this.PictureBoxReferenceCam.Size = new Size(23, 23);
            this.LabelReferenceCam.LabelLines = LabelLine.Two;
            this.LabelReferenceCam.Location = new Point(715, 273);
            this.LabelReferenceCam.Name = "LabelReferenceCam";
            this.LabelReferenceCam.SchemaType = SchemaType.Static;
            this.LabelReferenceCam.Size = new Size(260, 18);
            this.LabelReferenceCam.Style = LabelStyle.Standard;
            this.LabelReferenceCam.Text = this.LabelReferenceCam.Name;
            this.LabelReferenceCam.TextAlign = ContentAlignment.MiddleLeft;
            this.PictureBoxZeroMark.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.ZeroMark);
            this.PictureBoxZeroMark.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxZeroMark.ControlToolTipSupport = null;
            this.PictureBoxZeroMark.Location = new Point(690, 300);
            this.PictureBoxZeroMark.Name = "PictureBoxZeroMark";
            this.PictureBoxZeroMark.Size = new Size(23, 23);
            this.LabelZeroMark.LabelLines = LabelLine.Two;
            this.LabelZeroMark.Location = new Point(715, 303);
            this.LabelZeroMark.Name = "LabelZeroMark";
            this.LabelZeroMark.SchemaType = SchemaType.Static;
            this.LabelZeroMark.Size = new Size(260, 18);
            this.LabelZeroMark.Style = LabelStyle.Standard;
            this.LabelZeroMark.Text = this.LabelZeroMark.Name;
            this.LabelZeroMark.TextAlign = ContentAlignment.MiddleLeft;
            this.PictureBoxTravelToReferencePosition.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Travels_To_Reference_Position);
            this.PictureBoxTravelToReferencePosition.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxTravelToReferencePosition.ControlToolTipSupport = null;
            this.PictureBoxTravelToReferencePosition.Location = new Point(690, 330);
            this.PictureBoxTravelToReferencePosition.Name = "PictureBoxTravelToReferencePosition";
            this.PictureBoxTravelToReferencePosition.Size = new Size(23, 23);
            this.LabelTravelToReferencePosition.LabelLines = LabelLine.Two;
            this.LabelTravelToReferencePosition.Location = new Point(715, 333);
            this.LabelTravelToReferencePosition.Name = "LabelTravelToReferencePosition";
            this.LabelTravelToReferencePosition.SchemaType = SchemaType.Static;
            this.LabelTravelToReferencePosition.Size = new Size(260, 18);
            this.LabelTravelToReferencePosition.Style = LabelStyle.Standard;
            this.LabelTravelToReferencePosition.Text = this.LabelTravelToReferencePosition.Name;
            this.LabelTravelToReferencePosition.TextAlign = ContentAlignment.MiddleLeft;
            this.PictureBoxReferencingDirection.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Referencing_Direction);
            this.PictureBoxReferencingDirection.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxReferencingDirection.ControlToolTipSupport = null;
            this.PictureBoxReferencingDirection.Location = new Point(690, 350);
            this.PictureBoxReferencingDirection.Name = "PictureBoxReferencingDirection";
            this.PictureBoxReferencingDirection.Size = new Size(23, 23);
            this.LabelReferencingDirection.LabelLines = LabelLine.Two;
            this.LabelReferencingDirection.Location = new Point(715, 353);
            this.LabelReferencingDirection.Name = "LabelReferencingDirection";
            this.LabelReferencingDirection.SchemaType = SchemaType.Static;
            this.LabelReferencingDirection.Size = new Size(260, 18);
            this.LabelReferencingDirection.Style = LabelStyle.Standard;
            this.LabelReferencingDirection.Text = this.LabelReferencingDirection.Name;
            this.LabelReferencingDirection.TextAlign = ContentAlignment.MiddleLeft;
            this.PictureBoxApproachDirection.BackgroundImage = Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Approach_Direction);
            this.PictureBoxApproachDirection.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBoxApproachDirection.ControlToolTipSupport = null;
            this.PictureBoxApproachDirection.Location = new Point(690, 370);
            this.PictureBoxApproachDirection.Name = "PictureBoxApproachDirection";
            this.PictureBoxApproachDirection.Size = new Size(23, 23);
            this.LabelApproachDirection.LabelLines = LabelLine.Two;
            this.LabelApproachDirection.Location = new Point(715, 373);
            this.LabelApproachDirection.Name = "LabelApproachDirection";
            this.LabelApproachDirection.SchemaType = SchemaType.Static;
            this.LabelApproachDirection.Size = new Size(260, 18);
            this.LabelApproachDirection.Style = LabelStyle.Standard;
            this.LabelApproachDirection.Text = this.LabelApproachDirection.Name;
            this.LabelApproachDirection.TextAlign = ContentAlignment.MiddleLeft;
            this.LabelP2605.LabelLines = LabelLine.Two;
            this.LabelP2605.Location = new Point(7, 59);
            this.LabelP2605.Name = "LabelP2605";
            this.LabelP2605.SchemaType = SchemaType.Static;
            this.LabelP2605.Size = new Size(170, 18);
            this.LabelP2605.Style = LabelStyle.Standard;
            this.LabelP2605.Text = this.LabelP2605.Name;
            this.LabelP2605.TextAlign = ContentAlignment.MiddleLeft;
            this.EditFieldP2605.Location = new Point(7, 79);
            this.EditFieldP2605.Name = "EditFieldP2605";
            this.EditFieldP2605.ShouldValidateValue = true;
            this.EditFieldP2605.Size = new Size(180, 18);
            this.EditFieldP2605.Text = "";
            this.EditFieldP2605.TextAlign = HorizontalAlignment.Right;
            this.pictureBoxStLineP2605.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBoxStLineP2605.ControlToolTipSupport = null;
            this.pictureBoxStLineP2605.Location = new Point(187, 73);
            this.pictureBoxStLineP2605.Name = "pictureBoxStLineP2605";
            this.pictureBoxStLineP2605.Size = new Size(40, 32);
            this.LabelP2611.LabelLines = LabelLine.Two;
            this.LabelP2611.Location = new Point(7, 119);
            this.LabelP2611.Name = "LabelP2611";
            this.LabelP2611.SchemaType = SchemaType.Static;
            this.LabelP2611.Size = new Size(150, 18);
            this.LabelP2611.Style = LabelStyle.Standard;
            this.LabelP2611.Text = this.LabelP2611.Name;
            this.LabelP2611.TextAlign = ContentAlignment.MiddleLeft;
            this.EditFieldP2611.Location = new Point(7, 139);
            this.EditFieldP2611.Name = "EditFieldP2611";
            this.EditFieldP2611.ShouldValidateValue = true;
            this.EditFieldP2611.Size = new Size(180, 18);
            this.EditFieldP2611.Text = "";
            this.EditFieldP2611.TextAlign = HorizontalAlignment.Right;
            this.pictureStLine2611.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureStLine2611.ControlToolTipSupport = null;
            this.pictureStLine2611.Location = new Point(187, 133);
            this.pictureStLine2611.Name = "pictureStLine2611";
            this.pictureStLine2611.Size = new Size(40, 30);
            this.LabelP2608.LabelLines = LabelLine.Two;
            this.LabelP2608.Location = new Point(7, 216);
            this.LabelP2608.Name = "LabelP2608";
            this.LabelP2608.SchemaType = SchemaType.Static;
            this.LabelP2608.Size = new Size(170, 18);
            this.LabelP2608.Style = LabelStyle.Standard;
            this.LabelP2608.Text = this.LabelP2608.Name;
            this.LabelP2608.TextAlign = ContentAlignment.MiddleLeft;
            this.EditFieldP2608.Location = new Point(7, 236);
            this.EditFieldP2608.Name = "EditFieldP2608";
            this.EditFieldP2608.ShouldValidateValue = true;
            this.EditFieldP2608.Size = new Size(180, 18);
            this.EditFieldP2608.Text = "";
            this.EditFieldP2608.TextAlign = HorizontalAlignment.Right;
            this.pictureStLine2608.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureStLine2608.ControlToolTipSupport = null;
            this.pictureStLine2608.Location = new Point(187, 230);
            this.pictureStLine2608.Name = "pictureStLine2608";
            this.pictureStLine2608.Size = new Size(40, 30);
            this.Size = new Size(1000, 700);
            this.Controls.Add(this.LabelCaptionApproachVelocity);
            this.Controls.Add(this.PictureBoxEposRefActive);
            this.Controls.Add(this.LabelP2600);
            this.Controls.Add(this.EditFieldP2600);
            this.Controls.Add(this.LabelP2599);
            this.Controls.Add(this.EditFieldP2599);
            this.Controls.Add(this.LabelP2609);
            this.Controls.Add(this.EditFieldP2609);
            this.Controls.Add(this.LabelP2606);
            this.Controls.Add(this.EditFieldP2606);
            this.Controls.Add(this.PictureBoxReferencePointCoordinate);
            this.Controls.Add(this.LabelReferencePointCoordinate);
            this.Controls.Add(this.PictureBoxReferenceCam);
            this.Controls.Add(this.LabelReferenceCam);
            this.Controls.Add(this.PictureBoxZeroMark);
            this.Controls.Add(this.LabelZeroMark);
            this.Controls.Add(this.PictureBoxTravelToReferencePosition);
            this.Controls.Add(this.LabelTravelToReferencePosition);
            this.Controls.Add(this.PictureBoxReferencingDirection);
            this.Controls.Add(this.LabelReferencingDirection);
            this.Controls.Add(this.PictureBoxApproachDirection);
            this.Controls.Add(this.LabelApproachDirection);
            this.Controls.Add(this.LabelP2605);
            this.Controls.Add(this.EditFieldP2605);
            this.Controls.Add(this.LabelP2611);
            this.Controls.Add(this.EditFieldP2611);
            this.Controls.Add(this.LabelP2608);
            this.Controls.Add(this.EditFieldP2608);
            this.Controls.Add(this.pictureBoxStLineP2605);
            this.Controls.Add(this.pictureStLine2611);
            this.Controls.Add(this.pictureStLine2608);
            ((ISupportInitialize)(this.PictureBoxEposRefActive)).EndInit();
            ((ISupportInitialize)(this.EditFieldP2600)).EndInit();
            ((ISupportInitialize)(this.EditFieldP2599)).EndInit();
            ((ISupportInitialize)(this.EditFieldP2609)).EndInit();
            ((ISupportInitialize)(this.EditFieldP2606)).EndInit();
            ((ISupportInitialize)(this.EditFieldP2605)).EndInit();
            ((ISupportInitialize)(this.EditFieldP2611)).EndInit();
            ((ISupportInitialize)(this.EditFieldP2608)).EndInit();
            ((ISupportInitialize)(this.pictureBoxStLineP2605)).EndInit();
            ((ISupportInitialize)(this.pictureStLine2611)).EndInit();
            ((ISupportInitialize)(this.pictureStLine2608)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
