/*
 * Initialize renames the symbol's enum entries by firmware version, binds the label and combo box
 * to that symbol, pushes the current selection into the adapter and applies the read-only rule,
 * and only then subscribes to the combo's committed selection. Later user choices take the same
 * UpdateControlModePropertyAdapter path, and StateChanged re-applies the lock on each drive state
 * change. The firmware check is read from ConfigObject on every use rather than stored, so a
 * changed configuration is seen on the next call. The information icon and text are shown only
 * when the firmware check holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Symbol = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos
{
    /// <summary>
    /// Panel for parameter 29003 (control mode). It keeps the "CyvetraV90_ControlModeSetting"
    /// adapter in step with the combo selection and locks the choice when online or on firmware V1.
    /// </summary>
    internal class ControlModeCtl : UserControlBase, ICustomControlInitialize
    {
        private Label Label29003;
        private ComboBox EditField29003;
        private PictureBox pictureBoxControlModeInfo;
        private Label LabelControlModeInfo;

        /// <summary>
        /// Created once for the type and shared by every instance; Initialize assigns it over the
        /// designer's default background image.
        /// </summary>
        private static readonly Image s_ImageInformation = IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_InfoInformation, @"Icons.ICO_PE_InfoInformation").ToBitmap();
        internal override int HelpId => 160004;

        /// <summary>
        /// True for any reported version up to and including 1.0, not only exactly 1.0; for example
        /// 0.9 also counts.
        /// </summary>
        internal bool IsFwVersionEqualToV1
        {
            get
            {
                return AcfCyvetraV90.CheckFwVersion(ConfigObject) <= 1.0;
            }
        }

        /// <summary>
        /// Parameterless path: unlike the factory constructor it applies no DPI scaling and does
        /// not suspend layout.
        /// </summary>
        internal ControlModeCtl() : base()
        {
            InitializeComponent();

            base.BaseInit();
        }

        /// <summary>
        /// DPI scaling is applied before InitializeComponent creates the child controls, all inside
        /// one suspended layout pass.
        /// </summary>
        internal ControlModeCtl(IUserControlFactory factory)
            : base(factory)
        {
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);

            InitializeComponent();

            base.BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// With null parameters only the layout suspend and resume run, so no binding exists and
        /// the later methods that index PropertyBindings[0] must not be reached.
        /// </summary>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            SuspendLayout();
            if (parameters != null)
            {
                this.baseInitialize(propertyContainer, parameters);

                int propertyBindingIndex = 0;
                this.PropertyBindings = new PropertyBinding[1];

                var symbol29003 = Symbols.getSymbol(2, 29003);
                // Names are set on the symbol before the binding is created from it.
                this.UpdateP29003ItemNames(symbol29003);
                PropertyBindings[propertyBindingIndex] = PropertyBinding.CreatePropertyBinding(this, symbol29003, Label29003, EditField29003);

                // Needs PropertyBindings[0] already filled, because the firmware branch marks it
                // read-only.
                this.UpdateControlModePropertyAdapter();

                this.pictureBoxControlModeInfo.BackgroundImage = s_ImageInformation;
                LabelControlModeInfo.Text = new MultiLanguageString("Text_ControlMode_Info", typeof(V90PNResources)).ToString();

                this.AdaptVertical();

                // Null event args apply the read-only rule once and skip the view refresh that
                // depends on a new drive state.
                this.StateChanged(null, null);

                // Hooked last, so the initial sync above does not set Symbol.IsControlModeChanged.
                this.EditField29003.SelectionChangeCommitted += EditField29003_SelectionChangeCommitted;
            }
            ResumeLayout();
        }

        /// <summary>
        /// Changes the enum names on the symbol description itself. The firmware branch needs at
        /// least one entry and the other branch at least two, or indexing throws.
        /// </summary>
        internal void UpdateP29003ItemNames(Symbol pSymbol)
        {
            if (IsFwVersionEqualToV1)
            {
                pSymbol.SymbolDescription.EnumDescriptions[0].Name = new MultiLanguageString("Text_SpeedControl", typeof(V90PNResources)).ToString();
            }
            else
            {
                pSymbol.SymbolDescription.EnumDescriptions[0].Name = new MultiLanguageString("Text_Basicpositioner", typeof(V90PNResources)).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[1].Name = new MultiLanguageString("Text_SpeedControl", typeof(V90PNResources)).ToString();
            }
        }

        /// <summary>
        /// A drive state event may still arrive after disposal, so a disposed control returns
        /// before touching its bindings.
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            if (IsDisposed)
            {
                return;
            }

            this.PropertyBindings[0].UIReadOnly = this.IsOnline || IsFwVersionEqualToV1;
            // The property view is refreshed only when the control is online and the new state is
            // OperationEnabled.
            if (this.IsOnline && e != null && e.NewState == DriveState.OperationEnabled)
            {
                this.PropertyViewControlWrapper.UpdatePropertyView();
            }
            base.StateChanged(sender, e);
        }

        /// <summary>
        /// Does nothing if the container has no CyvetraV90_ControlModeSetting adapter. For
        /// selection index 0 the adapter must be true and for index 1 false, and it is written and
        /// the view refreshed only when it differs. Example: index 1 while the adapter holds true
        /// sets false and refreshes once. Any other index, such as -1 for no selection, leaves the
        /// adapter untouched but still hides the info. The (bool) casts require the adapter to hold
        /// a bool.
        /// </summary>
        internal void UpdateControlModePropertyAdapter()
        {
            if (getPropertyAdapter("CyvetraV90_ControlModeSetting") == null)
            {
                return;
            }
            this.SuspendLayout();

            // Here the setting is forced to false and locked regardless of the combo selection.
            if (IsFwVersionEqualToV1)
            {
                this.PropertyBindings[0].UIReadOnly = true;
                getPropertyAdapter("CyvetraV90_ControlModeSetting").PropertyValue = false;
                this.PropertyViewControlWrapper.UpdatePropertyView();
                pictureBoxControlModeInfo.Visible = true;
                LabelControlModeInfo.Visible = true;
            }
            else
            {
                int selectedIndex = EditField29003.SelectedIndex;
                switch (selectedIndex)
                {
                    case 0:
                        if (!(bool)getPropertyAdapter("CyvetraV90_ControlModeSetting").PropertyValue)
                        {
                            this.Invalidate();
                            getPropertyAdapter("CyvetraV90_ControlModeSetting").PropertyValue = true;
                            this.PropertyViewControlWrapper.UpdatePropertyView();
                        }
                        break;
                    case 1://Forcing into Speed Mode
                        if ((bool)getPropertyAdapter("CyvetraV90_ControlModeSetting").PropertyValue)
                        {
                            getPropertyAdapter("CyvetraV90_ControlModeSetting").PropertyValue = false;
                            this.PropertyViewControlWrapper.UpdatePropertyView();
                        }
                        break;
                }
                pictureBoxControlModeInfo.Visible = false;
                LabelControlModeInfo.Visible = false;
            }
            ResumeLayout();
        }
        /// <summary>
        /// Raised only for user-committed choices, not programmatic index changes. It sets the
        /// static flag on Symbol, which is shared beyond this instance, before syncing the adapter.
        /// </summary>
        private void EditField29003_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Symbol.IsControlModeChanged = true;
            this.UpdateControlModePropertyAdapter();
        }

        /// <summary>
        /// Unhooks the handler added in Initialize before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (EditField29003 != null))
            {
                this.EditField29003.SelectionChangeCommitted -= EditField29003_SelectionChangeCommitted;
            }
            base.Dispose(disposing);
        }
        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlModeCtl));
            this.EditField29003 = new Siemens.Automation.UI.Controls.ComboBox();
            this.Label29003 = new Siemens.Automation.UI.Controls.Label();
            this.pictureBoxControlModeInfo = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelControlModeInfo = new Siemens.Automation.UI.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxControlModeInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // Label29003
            // 
            this.Label29003.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Single;
            this.Label29003.Location = new System.Drawing.Point(3, 0);
            this.Label29003.Name = "Label29003";
            this.Label29003.SchemaType = default(Siemens.Automation.UI.Controls.SchemaType);
            this.Label29003.Size = new System.Drawing.Size(218, 18);
            this.Label29003.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.Label29003.Text = "Label29003";
            this.Label29003.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label29003.TabIndex = 0;
            // 
            // EditField29003
            // 
            this.EditField29003.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.Content;
            this.EditField29003.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EditField29003.DisplayContextMenu = true;
            this.EditField29003.FormattingEnabled = true;
            this.EditField29003.ImageList = null;
            this.EditField29003.ItemHeight = 9;
            this.EditField29003.Location = new System.Drawing.Point(227, 0);
            this.EditField29003.MaxDropDownItems = 12;
            this.EditField29003.MouseHover = false;
            this.EditField29003.MultiLanguageText = null;
            this.EditField29003.Name = "EditField29003";
            this.EditField29003.PromptText = null;
            this.EditField29003.ShowPromptText = false;
            this.EditField29003.ShowUnitText = false;
            this.EditField29003.Size = new System.Drawing.Size(305, 18);
            this.EditField29003.TabIndex = 1;
            this.EditField29003.UnitText = null;
            // 
            // pictureBoxControlModeInfo
            // 
            this.pictureBoxControlModeInfo.BackgroundImage = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.ICO_Goto;
            this.pictureBoxControlModeInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxControlModeInfo.ControlToolTipSupport = null;
            this.pictureBoxControlModeInfo.Location = new System.Drawing.Point(200, 35);
            this.pictureBoxControlModeInfo.Name = "pictureBoxControlModeInfo";
            this.pictureBoxControlModeInfo.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxControlModeInfo.TabIndex = 2;
            this.pictureBoxControlModeInfo.TabStop = false;
            this.pictureBoxControlModeInfo.Visible = false;
            // 
            // LabelControlModeInfo
            // 
            this.LabelControlModeInfo.LabelLines = Siemens.Automation.UI.Controls.LabelLine.OneLineHoldHeight;
            this.LabelControlModeInfo.Location = new System.Drawing.Point(227, 35);
            this.LabelControlModeInfo.Name = "LabelControlModeInfo";
            this.LabelControlModeInfo.SchemaType = default(Siemens.Automation.UI.Controls.SchemaType);
            this.LabelControlModeInfo.Size = new System.Drawing.Size(670, 18);
            this.LabelControlModeInfo.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.LabelControlModeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelControlModeInfo.TabIndex = 3;
            this.LabelControlModeInfo.Text = "LabelControlModeInfo";
            this.LabelControlModeInfo.Visible = false;
            // 
            // ControlModeCtl
            // 
            this.Controls.Add(this.EditField29003);
            this.Controls.Add(this.Label29003);
            this.Controls.Add(this.pictureBoxControlModeInfo);
            this.Controls.Add(this.LabelControlModeInfo);
            this.Name = "ControlModeCtl";
            this.Size = new System.Drawing.Size(645, 20);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxControlModeInfo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
