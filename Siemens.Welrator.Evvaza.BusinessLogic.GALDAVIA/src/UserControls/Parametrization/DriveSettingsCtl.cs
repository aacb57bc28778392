/*
 * Binds five drive parameters to labels and edit fields on a property page. Three of them sit at
 * the top, and two sit in an advanced panel inside a collapsible palette. The framework builds the
 * control through the factory and then calls Initialize, which creates the bindings, restores the
 * expanded state from a stored property and hooks the palette's collapse event. Expanding or
 * collapsing writes that state back and refreshes the property view. When online/offline
 * comparison is turned on, the compare icons of the advanced bindings are summarized into one icon
 * beside the palette header.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Parametrization
{
    /// <summary>
    /// Drive settings content with an expandable advanced section.
    /// </summary>
    internal class DriveSettingsCtl : UserControlBase, ICustomControlInitialize
    {
        // The text label for the symbols
        private Siemens.Automation.UI.Controls.Label Label29006;
        private Siemens.Automation.UI.Controls.Label Label1135;
        private Siemens.Automation.UI.Controls.Label Label2000;
        private Siemens.Automation.UI.Controls.Label Label2003;

        // The fields for the values of the symbols
        private Siemens.Automation.UI.Controls.TextBox EditField29006;
        private Siemens.Automation.UI.Controls.TextBox EditField1135;
        private Siemens.Automation.UI.Controls.CheckBox EditField29001;
        private Siemens.Automation.UI.Controls.TextBox EditField2000;
        private Siemens.Automation.UI.Controls.TextBox EditField2003;

        private Siemens.Automation.UI.Controls.Panel panelAdvanced;
        private Siemens.Automation.UI.Controls.PictureBox pictureBox1;
        private Siemens.Automation.UI.Controls.Palette PaletteExpandCollapse;

        #region properties
        // The help ID in the context sensitive help
        internal override int HelpId { get { return 160004; } }

        //current comparison state
        private ComparisonSummaryState m_ComparisonState;

        /// <summary>
        /// Collects the compare icon controls handed to ComparisonSummaryState; entries are added
        /// in AddOnOffIconicButtons while no summary exists.
        /// </summary>
        private List<ComparisonCtl> m_CompareStateList = new List<ComparisonCtl>(2);

        /// <summary>
        /// One of three DPI-scaled 16-pixel bitmaps that pictureBox1 shows for the comparison
        /// summary; all three are owned by this control and released in Dispose.
        /// </summary>
        private readonly System.Drawing.Image m_ComparestateNone =
                     DpiAwarenessHelper.GetIconFromImageResource(new Icon(Icons.ICO_PE_CompareOnNotCompared,
                                                                         DpiAwarenessHelper.GetScaledValue(16),
                                                                         DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
        private readonly System.Drawing.Image m_ComparestateIdentical =
             DpiAwarenessHelper.GetIconFromImageResource(new Icon(Icons.ICO_PE_CompareOffEqual,
                                                                 DpiAwarenessHelper.GetScaledValue(16),
                                                                 DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
        private readonly System.Drawing.Image m_ComparestateDifferent =
             DpiAwarenessHelper.GetIconFromImageResource(new Icon(Icons.ICO_PE_CompareOnUnEqual,
                                                                 DpiAwarenessHelper.GetScaledValue(16),
                                                                 DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();

        #endregion properties

        #region construction

        /// <summary>
        /// Constructor
        /// </summary>
        internal DriveSettingsCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Layout stays suspended while DPI scaling and designer setup run, so controls are not
            // laid out repeatedly with half-set sizes.
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);

            // Required for Windows Form Designer support
            InitializeComponent();
            BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// Constructor for the form designer.
        /// </summary>
        internal DriveSettingsCtl()
        {
            // Unlike the factory constructor, this one applies no DpiWrapper scaling.
            SuspendLayout();

            // Required for Windows Form Designer support
            InitializeComponent();

            BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// This function is called from the framework directly after the control instances are 
        /// constructed via the IUserControlFactory.CreateUserControl method
        /// (Dynamic instantiation of user controls).
        /// </summary>
        /// <param name="propertyContainer">is the property container of the current selection</param>
        /// <param name="parameters">contains the parameters which are defined by the framework and by the extended properties of the control in the xml description file</param>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            SuspendLayout();
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                // The order of the bindings matters: AddOnOffIconicButtons reads slots 3 and 4
                // (the advanced fields), and slot 1 is relabeled below.
                PropertyBindings = new PropertyBinding[5];
                PropertyBindings[0] = PropertyBinding.CreatePropertyBinding(this,
                                                Symbols.getSymbol((ushort)2, (ushort)29006),
                                                Label29006, EditField29006, -1);
                PropertyBindings[1] = PropertyBinding.CreatePropertyBinding(this,
                                                Symbols.getSymbol((ushort)2, (ushort)1135),
                                                Label1135, EditField1135, -1);
                // The checkbox is passed as both label and value control, because it shows its own
                // text.
                PropertyBindings[2] = PropertyBinding.CreatePropertyBinding(this,
                                                Symbols.getSymbol((ushort)2, (ushort)29001),
                                                EditField29001, EditField29001, -1);
                // The palette and its panel take the next two TabIndexId values here, between the
                // upper bindings and the advanced ones.
                PaletteExpandCollapse.TabIndex = ++TabIndexId;
                panelAdvanced.TabIndex = ++TabIndexId;
                PropertyBindings[3] = PropertyBinding.CreatePropertyBinding(this,
                                                Symbols.getSymbol((ushort)2, (ushort)2000),
                                                Label2000, EditField2000, -1);
                PropertyBindings[4] = PropertyBinding.CreatePropertyBinding(this,
                                                Symbols.getSymbol((ushort)2, (ushort)2003),
                                                Label2003, EditField2003, -1);

                // Replaces the label text of binding 1 with a text from the V90 resources.
                PropertyBindings[1].replaceLabelText(new MultiLanguageString("Text_FastStop", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString());
                PaletteExpandCollapse.Caption = ConfigObject.ConfigObjectType.GetMultiLanguageString("__G_Cyvetra_V90_PN_AutotuningAdvanced").ToString();
                AdaptVertical();
  
                // A stored bool property keeps the expanded state. The palette's Collapsed flag is
                // its inverse, and Invalidate(true) also repaints child controls when expanded.
                IPropertyAdapter pa = getPropertyAdapter("CyvetraV90_DriveSetting");
                if (pa != null)
                {
                    bool isExpanded =  (bool)pa.PropertyValue;
                    PaletteExpandCollapse.Collapsed = !isExpanded;
                    Invalidate(isExpanded);
                }
                // The handler is attached only after Collapsed has been restored, so setting it
                // above does not run ShowExtendSetting.
                PaletteExpandCollapse.CollapsedChanging += PaletteExpandCollapse_CollapsedChanging;
                StateChanged(null, null);
                ResumeLayout();
            }
        }
        #endregion construction

        #region public methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The bitmaps and the event hook are released only on an explicit dispose, not on
            // finalization.
            if (disposing)
            {
                m_ComparestateNone.Dispose();
                m_ComparestateIdentical.Dispose();
                m_ComparestateDifferent.Dispose();                
                PaletteExpandCollapse.CollapsedChanging -= PaletteExpandCollapse_CollapsedChanging;
            }
            base.Dispose(disposing);
        }
        #endregion public methods

        #region private methods

        /// <summary>
        /// Saves the expanded state to the stored property, shows or hides the advanced panel and
        /// asks the property view to update.
        /// </summary>
        private void ShowExtendSetting(bool isExpand)
        {
            getPropertyAdapter("CyvetraV90_DriveSetting").PropertyValue = isExpand;
            panelAdvanced.Visible = isExpand;
            ((IPropertyViewUpdate)PropertyViewControlWrapper).UpdatePropertyView();
        }

        private void PaletteExpandCollapse_CollapsedChanging(object sender, System.EventArgs e)
        {
            Palette palette = (Palette)sender;
            // The event fires before the change takes effect, so Collapsed still holds the old
            // value. For example, if the palette is collapsed (true), a click gives isExpand =
            // true and the panel is shown.
            bool isExpand = palette.Collapsed;
            ShowExtendSetting(isExpand);
        }

        /// <summary>
        /// Removes the iconic button for online/offline comparison.
        /// </summary>
        internal override void RemoveOnOffIconicButtons()
        {
            base.RemoveOnOffIconicButtons();
            if (m_ComparisonState != null)
            {
                // The summary is unhooked before the reference is dropped, so it no longer updates
                // pictureBox1.
                m_ComparisonState.EventHandler -= OnOfflineStateChanged;
            }
            m_ComparisonState = null;
            pictureBox1.Visible = false;

            // The palette moves back to the icon's X position and takes over the space the hidden
            // icon used.
            PaletteExpandCollapse.Location = new System.Drawing.Point(pictureBox1.Location.X, PaletteExpandCollapse.Location.Y);
        }

        /// <summary>
        /// Adds the iconic button for online/offline comparison.        
        /// </summary>
        internal override void AddOnOffIconicButtons()
        {
            base.AddOnOffIconicButtons();

            // PropertyBindings is set only in Initialize, so nothing can be summarized before that
            // call.
            if (null == PropertyBindings)
            {
                return;
            }

            // The summary is built only while none exists. RemoveOnOffIconicButtons resets it to
            // null so a later call builds it again.
            if (null == m_ComparisonState)
            {
                if(PropertyBindings[3].CompareIconControl != null)
                {
                    m_CompareStateList.Add(PropertyBindings[3].CompareIconControl);

                }
                if (PropertyBindings[4].CompareIconControl != null)
                {
                    // The palette shifts right by the icon width plus 2 pixels (16 + 2 = 18 at
                    // 100% scaling), and the icon is shown only when binding 4 has a compare
                    // control.
                    PaletteExpandCollapse.Location = new System.Drawing.Point(pictureBox1.Size.Width + 2, PaletteExpandCollapse.Location.Y);
                    m_CompareStateList.Add(PropertyBindings[4].CompareIconControl);
                    pictureBox1.Visible = true;
                }

                m_ComparisonState = new ComparisonSummaryState(m_CompareStateList, OnOfflineStateChanged);

                // Called once directly so the icon matches the current state without waiting for a
                // change event.
                OnOfflineStateChanged(null, null);
            }
        }

        private void OnOfflineStateChanged(object sender, System.EventArgs e)
        {
            // Maps the summary state to one of the three bitmaps; any other value leaves the
            // current image unchanged.
            switch (m_ComparisonState.CompareState)
            {
                case CompareState.none:
                    pictureBox1.Image = m_ComparestateNone;
                    break;
                case CompareState.different:
                    pictureBox1.Image = m_ComparestateDifferent; 
                    break;
                case CompareState.identical:
                    pictureBox1.Image = m_ComparestateIdentical;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Designer layout: the upper fields use fixed coordinates, while the advanced panel and
        /// its fields are DPI-scaled through DpiAwarenessHelper. The panel is placed inside the
        /// palette, and pictureBox1 starts hidden at the palette's header row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            EditField29006 = new Siemens.Automation.UI.Controls.TextBox();
            Label29006 = new Siemens.Automation.UI.Controls.Label();
            EditField1135 = new Siemens.Automation.UI.Controls.TextBox();
            Label1135 = new Siemens.Automation.UI.Controls.Label();
            EditField29001 = new Siemens.Automation.UI.Controls.CheckBox();
            panelAdvanced = new Siemens.Automation.UI.Controls.Panel();
            EditField2003 = new Siemens.Automation.UI.Controls.TextBox();
            Label2000 = new Siemens.Automation.UI.Controls.Label();
            Label2003 = new Siemens.Automation.UI.Controls.Label();
            EditField2000 = new Siemens.Automation.UI.Controls.TextBox();
            pictureBox1 = new Siemens.Automation.UI.Controls.PictureBox();
            PaletteExpandCollapse = new Siemens.Automation.UI.Controls.Palette();
            ((System.ComponentModel.ISupportInitialize)EditField29006).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EditField1135).BeginInit();
            panelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)EditField2003).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EditField2000).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // Label29006
            // 
            Label29006.LabelLines = LabelLine.TwoLines;
            Label29006.Location = new System.Drawing.Point(3, 0);
            Label29006.Name = "Label29006";
            Label29006.SchemaType = default(SchemaType);
            Label29006.Size = new System.Drawing.Size(300, 18);
            Label29006.Style = default(LabelStyle);
            Label29006.Text = Label29006.Name;
            Label29006.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField29006
            // 
            EditField29006.Location = new System.Drawing.Point(309, 0);
            EditField29006.Name = "EditField29006";
            EditField29006.ShouldValidateValue = true;
            EditField29006.Size = new System.Drawing.Size(114, 18);
            EditField29006.Text = "";
            // 
            // Label1135
            // 
            Label1135.LabelLines = LabelLine.TwoLines;
            Label1135.Location = new System.Drawing.Point(2, 22);
            Label1135.Name = "Label1135";
            Label1135.SchemaType = default(SchemaType);
            Label1135.Size = new System.Drawing.Size(300, 18);
            Label1135.Style = default(LabelStyle);
            Label1135.Text = Label1135.Name;
            Label1135.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField1135
            // 
            EditField1135.Location = new System.Drawing.Point(309, 22);
            EditField1135.Name = "EditField1135";
            EditField1135.ShouldValidateValue = true;
            EditField1135.Size = new System.Drawing.Size(114, 18);
            EditField1135.Text = "";
            // 
            // EditField29001
            // 
            EditField29001.AreaRectangle = new System.Drawing.Rectangle(0, 0, 126, 18);
            EditField29001.LabelLines = LabelLine.TwoLines;
            EditField29001.Location = new System.Drawing.Point(309, 44);
            EditField29001.Name = "EditField29001";
            EditField29001.ReadOnly = false;
            EditField29001.Size = new System.Drawing.Size(279, 18);
            EditField29001.Text = EditField29001.Name;
            // 
            // PaletteExpandCollapse
            // 
            PaletteExpandCollapse.Location = new System.Drawing.Point(0, 66);
            PaletteExpandCollapse.Name = "ExpandCollapsePictureBox";
            PaletteExpandCollapse.Size = new System.Drawing.Size(500, 200);
            PaletteExpandCollapse.Visible = true;
            PaletteExpandCollapse.TabStop = false;
            PaletteExpandCollapse.Controls.Add(panelAdvanced);
            PaletteExpandCollapse.HeaderBackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // 
            // pictureBox1
            // 
            pictureBox1.ControlToolTipSupport = null;
            pictureBox1.Location = new System.Drawing.Point(0, 67);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(16, 16);
            pictureBox1.Visible = false;
            pictureBox1.TabStop = false;
            // 
            // panelAdvanced
            // 
            panelAdvanced.Controls.Add(EditField2003);
            panelAdvanced.Controls.Add(Label2000);
            panelAdvanced.Controls.Add(Label2003);
            panelAdvanced.Controls.Add(EditField2000);
            panelAdvanced.Name = "panelAdvanced";
            panelAdvanced.Size = DpiAwarenessHelper.LogicalToDeviceSize(new System.Drawing.Size(573, 71), 0);
            // 
            // Label2000
            // 
            Label2000.LabelLines = LabelLine.TwoLines;
            Label2000.Location = DpiAwarenessHelper.GetScaledPoint(new System.Drawing.Point(2, 28));
            Label2000.Name = "Label2000";
            Label2000.SchemaType = default(SchemaType);
            Label2000.Size = DpiAwarenessHelper.LogicalToDeviceSize(new System.Drawing.Size(330, 18), 0);
            Label2000.Style = default(LabelStyle);
            Label2000.Text = Label2000.Name;
            Label2000.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField2000
            // 
            EditField2000.Location = DpiAwarenessHelper.GetScaledPoint(new System.Drawing.Point(339, 28));
            EditField2000.Name = "EditField2000";
            EditField2000.ShouldValidateValue = true;
            EditField2000.Size = DpiAwarenessHelper.LogicalToDeviceSize(new System.Drawing.Size(114, 18), 0);
            EditField2000.Text = "";
            // 
            // Label2003
            // 
            Label2003.LabelLines = LabelLine.TwoLines;
            Label2003.Location = DpiAwarenessHelper.GetScaledPoint(new System.Drawing.Point(2, 53));
            Label2003.Name = "Label2003";
            Label2003.SchemaType = default(SchemaType);
            Label2003.Size = DpiAwarenessHelper.LogicalToDeviceSize(new System.Drawing.Size(330, 18), 0);
            Label2003.Style = default(LabelStyle);
            Label2003.Text = Label2003.Name;
            Label2003.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditField2003
            // 
            EditField2003.Location = DpiAwarenessHelper.GetScaledPoint(new System.Drawing.Point(339, 53));
            EditField2003.Name = "EditField2003";
            EditField2003.ShouldValidateValue = true;
            EditField2003.Size = DpiAwarenessHelper.LogicalToDeviceSize(new System.Drawing.Size(114, 18), 0);
            EditField2003.Text = "";
            // 
            // DriveSettingsCtl
            // 
            Controls.Add(pictureBox1);
            Controls.Add(PaletteExpandCollapse);
            Controls.Add(EditField29001);
            Controls.Add(EditField1135);
            Controls.Add(Label1135);
            Controls.Add(EditField29006);
            Controls.Add(Label29006);
            Name = "DriveSettingsCtl";
            TabIndex = 1;
            Size = new System.Drawing.Size(573, 165);
            ((System.ComponentModel.ISupportInitialize)EditField29006).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditField1135).EndInit();
            panelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)EditField2003).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditField2000).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
        #endregion private methods
    }
}
