/*
 * Displays and edits a traversing-profile jerk limitation. A checkbox, LED and activation picture
 * mirror symbol 2575, an edit field is bound to symbol 2574, and two read-only fields show minimum
 * acceleration and deceleration jerk times from the limit handler. The constructor only lays out
 * controls; Initialize, when given non-null parameters, fetches the four symbols, sets texts,
 * syncs the checkbox from the stored value and only then attaches handlers. Toggling the checkbox
 * stores 65536 or 0 in symbol 2575 and either sends it online or commits the symbol store offline.
 * Changes to symbols 2572 to 2574 recompute both time fields, and Dispose detaches these handlers.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using LED = Siemens.Automation.UI.Controls.LED;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using System;
using System.Drawing;
using System.Windows.Forms;
using Label = Siemens.Automation.UI.Controls.Label;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using CheckBox = Siemens.Automation.UI.Controls.CheckBox;
using PictureBox = Siemens.Automation.UI.Controls.PictureBox;
using LinkClickedEventArgs = Siemens.Automation.UI.Controls.LinkClickedEventArgs;
using Control = System.Windows.Forms.Control;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Limitation
{
    /// <summary>
    /// UI for JERK (TP)
    /// </summary>
    internal class JerkTPLimitationCtl : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// Help ID
        /// </summary>
        internal override int HelpId
        {
            get
            {
                return 160008;
            }
        }

        /// <summary>
        /// Get BasicHandlingTP logic
        /// </summary>
        internal ITraversingProfileLimitHandler TraversingProfileLimitationHandler
        {
            get
            {
                // Read through Symbols on every access, so Initialize and Symbol_ValueChangedEvent
                // always reach whatever handler Symbols holds at call time.
                return Symbols.TraversingProfileLimitationHandler;
            }
        }

        /// <summary>
        /// Constructor - initializes only the formatting of the user control.
        /// </summary>
        internal JerkTPLimitationCtl(IUserControlFactory factory) : base(factory)
        {
            // Paired with ResumeLayout at the end, so DPI scaling, designer setup and BaseInit
            // cause a single layout pass.
            SuspendLayout();

            //Needs to be done first in that way it does not override the setting in the resx          
            DpiWrapper.ApplyDpiScaling(this);

            InitializeComponent();

            // Runs after InitializeComponent, so the designer-created child controls already exist
            // when it runs.
            BaseInit();

            ResumeLayout();
        }

        /// <summary>
        /// Initialize the user control - initializes the enabled state.
        /// </summary>
        /// <param name="propertyContainer">The property container</param>
        /// <param name="parameters">
        /// The following values are expected for the name value pairs:
        /// "DriveNumber" - driveNumber
        /// </param>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Layout stays suspended across both the parameter branch and the final StateChanged
            // call.
            SuspendLayout();

            // With null parameters the symbol fields stay null and no handlers are attached; only
            // StateChanged runs, and Dispose's null checks cover that case.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                //Store symbol references
                m_P2572Symbol = Symbols.getSymbol(2, 2572);
                // Each symbol is looked up by the first argument 2 and its parameter number; the
                // references are kept for event wiring, writing and help lookup.
                m_P2573Symbol = Symbols.getSymbol(2, 2573);
                m_P2574Symbol = Symbols.getSymbol(2, 2574);
                m_P2575Symbol = Symbols.getSymbol(2, 2575);

                // lOccupied counts filled slots in an array sized exactly 1, so adding another
                // binding means enlarging the array too; symbol 2575 is not bound and is handled
                // by hand through the checkbox.
                int lOccupied = 0;
                PropertyBindings = new PropertyBinding[1];
                PropertyBindings[lOccupied++] = PropertyBinding.CreatePropertyBinding(this, m_P2574Symbol, LabelP2574, EditFieldP2574);

                // The chained assignment gives both read-only time fields the same unit text.
                EditFieldJerkAccelerationTime.UnitText = EditFieldJerkDelayTime.UnitText = Resources.V90PNResources.Text_SecondSign;

                CheckBox2575.Text = V90PNResources.Text_Label2575;
                LabelP2574.Text = V90PNResources.Text_Label2574;
                LabelJerkInfo.Text = V90PNResources.Text_TT_JerkCaption;
                LabelJerkAccelerationTime.Text = V90PNResources.Text_TT_JerkTime;
                LabelJerkDelayTime.Text = V90PNResources.Text_JerkTime;

                // Format "N" is culture-dependent with group separators and the culture's default
                // decimals, e.g. 1234.5 shows as "1,234.50" under en-US.
                EditFieldJerkAccelerationTime.Text = TraversingProfileLimitationHandler.GetMinAccelerationJerkTime().ToString("N");
                EditFieldJerkDelayTime.Text = TraversingProfileLimitationHandler.GetMinDecelerationJerkTime().ToString("N");

                // The designer creates the LED disabled; it is enabled only once the symbols are
                // available.
                Led2575.Enabled = true;

                // Runs while CheckBox2575 has no CheckedChanged handler yet, so this initial sync
                // cannot write the symbol back.
                UpdateLedStatus();

                // Subscribe only after the initial sync above.
                CheckBox2575.CheckedChanged += CheckBox2575_CheckedChanged;

                // All three symbols share one handler; symbol 2575 is not subscribed here, and its
                // display is refreshed through StateChanged instead.
                m_P2572Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;
                m_P2573Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;
                m_P2574Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;

                AdaptVertical();

                GetToolTipInfo(EditFieldJerkAccelerationTime, V90PNResources.Text_TT_Caption_AccelerationTime, V90PNResources.Text_TT_Content_JerkAccelerationTime);
                GetToolTipInfo(EditFieldJerkDelayTime, V90PNResources.Text_TT_Caption_DelayTime, V90PNResources.Text_TT_Content_JerkDelayTime);
                // The tooltip is kept in m_ToolTipInfo so Dispose can detach its LinkClicked
                // handler; the two plain tooltips above keep no reference.
                GetToolTipInfoForP2575(m_P2575Symbol, CheckBox2575);
                pictureBoxJerkInfo.BackgroundImage = IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_InfoInformation, "Icons.ICO_PE_InfoInformation").ToBitmap();
                pictureBoxStLine.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Path_55_Small);
            }

            //Set up the ui
            StateChanged(null, null);

            ResumeLayout();
        }

        /// <summary>
        /// Update the enabled state of the user control.
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            // The base handling runs first, then the checkbox, LED and picture are re-read from
            // the stored 2575 value after every state change; Initialize calls this with null
            // arguments.
            base.StateChanged(sender, e);
            UpdateLedStatus();
        }

        /// <summary>
        /// Updates the LED status.
        /// </summary>
        private void UpdateLedStatus()
        {            
            // Any nonzero value counts as active, while LedStatusCheck writes only 65536 or 0.
            // Assigning Checked below only refreshes the display and does not write the stored
            // value back.
            Int32 lP2575 = Common.Utility.GetCurrentValue(Symbols, SymbolReader, 2, 2575, IsOnline);

            // Setting Checked raises CheckedChanged; while this flag is true the handler returns
            // early, and the flag is cleared once both branches have set the display.
            m_UpdatingLedStatus = true;
            // E.g. a stored 65536 takes this branch (checked, LED on, active image), while 0 takes
            // the else branch.
            if (lP2575 != 0)
            {
                CheckBox2575.Checked = true;
                Led2575.State = true;
                pictureBoxJerkActivation.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Jerk_Active);
            }
            else
            {
                CheckBox2575.Checked = false;
                Led2575.State = false;
                pictureBoxJerkActivation.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Jerk_Inactive);
            }
            m_UpdatingLedStatus = false;

            // The time labels and fields are shown only while the checkbox is checked;
            // LedStatusCheck applies the same rule so both paths agree.
            LabelJerkAccelerationTime.Visible = LabelJerkDelayTime.Visible = EditFieldJerkDelayTime.Visible = EditFieldJerkAccelerationTime.Visible = CheckBox2575.Checked;
        }

        /// <summary>
        /// Check Box 2575 Checked Changed
        /// </summary>
        /// <param name="sender">Contains a reference to the control/object that raised the event.</param>
        /// <param name="e">Contains the event data.</param>
        private void CheckBox2575_CheckedChanged(Object sender, EventArgs e)
        {
            // Skips writes caused by UpdateLedStatus, so only user toggles reach LedStatusCheck.
            if (m_UpdatingLedStatus)
            {
                return;
            }
            LedStatusCheck();
        }

        /// <summary>
        /// Writes the checkbox state into symbol 2575, updates LED and picture, then persists:
        /// online only this symbol is sent through SymbolWriter, offline Symbols.Commit stores the
        /// change.
        /// </summary>
        private void LedStatusCheck()
        {
            if (CheckBox2575.Checked)
            {
                // UpdateLedStatus treats any nonzero value as active, so 65536 reads back as
                // checked.
                m_P2575Symbol.CurrentValue = 65536;
                Led2575.State = true;
                pictureBoxJerkActivation.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Jerk_Active);
            }
            else
            {
                m_P2575Symbol.CurrentValue = 0;
                Led2575.State = false;
                pictureBoxJerkActivation.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.Jerk_Inactive);
            }

            //update symbols
            if (IsOnline)
            {
                SymbolWriter.WriteAsync(m_P2575Symbol);   
            }
            else
            {
                Symbols.Commit();
            }

            LabelJerkAccelerationTime.Visible = LabelJerkDelayTime.Visible = EditFieldJerkDelayTime.Visible = EditFieldJerkAccelerationTime.Visible = CheckBox2575.Checked;
        }

        /// <summary>
        /// Occurs when the value of the m_P2572Symbol, m_P2573Symbol or m_P2574Symbol changes.
        /// </summary>
        /// <param name="sender">Contains a reference to the control/object that raised the event.</param>
        /// <param name="e">Contains the event data.</param>
        private void Symbol_ValueChangedEvent(Object sender, EventArgs e)
        {
            // Both fields are recomputed whichever of the three symbols changed; the sender is not
            // inspected.
            SuspendLayout();
            EditFieldJerkAccelerationTime.Text = TraversingProfileLimitationHandler.GetMinAccelerationJerkTime().ToString("N");
            EditFieldJerkDelayTime.Text = TraversingProfileLimitationHandler.GetMinDecelerationJerkTime().ToString("N");
            // Forces a repaint so the new texts appear even if no layout change is triggered.
            Invalidate();
            ResumeLayout();
        }

        /// <summary>
        /// Get value tooltip information.
        /// </summary>
        /// <param name="control">Application specific element.</param>
        /// <param name="caption">Caption text</param>
        /// <param name="content">Content text</param>
        private void GetToolTipInfo(Control control, String caption, String content)
        {
            // A new ToolTipInfo is created and attached on each call; no reference to it is kept.
            ToolTipInfo toolTip = new ToolTipInfo(new MultiLanguageString(caption), new MultiLanguageString(content));
            toolTip.AutoConnect(control);
        }

        /// <summary>
        /// Get symbol description tooltip information.
        /// </summary>
        /// <param name="symbol">Symbol</param>
        /// <param name="control">Container</param>
        private void GetToolTipInfoForP2575(Symbol symbol, Control control)
        {
            // The symbol's ArrayIndex is cast to Int32 for the resolver; the returned tooltip is
            // stored in the field so it can be unhooked later.
            m_ToolTipInfo = TooltipResolver.GetToolTipForSymbolDescription(symbol.SymbolDescription, -1, (Int32)symbol.ArrayIndex);
            m_ToolTipInfo.AutoConnect(control);
            m_ToolTipInfo.LinkClicked += toolTip_m_P2575Symbol_LinkClicked;
        }

        /// <summary>
        /// The link from the symbol description is activated. Open the related help file.
        /// </summary>
        /// <param name="sender">Contains a reference to the control/object that raised the event.</param>
        /// <param name="e">Contains the event data.</param>
        internal void toolTip_m_P2575Symbol_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The help file is chosen from the symbol's DOType with the "parameter" kind, and the
            // symbol's parameter number is passed along to showHelp.
            showHelp(TooltipResolver.getHelpFileName(m_P2575Symbol.DOType, "parameter"), (int)m_P2575Symbol.ParameterNumber);
        }

        #region Dispose and designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Handlers are detached only on explicit disposal; the symbol null checks cover an
            // Initialize that ran with null parameters.
            if (disposing)
            {
                //Unregister events
                if (m_P2574Symbol != null)
                {
                    m_P2574Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
                }

                if (m_P2572Symbol != null)
                {
                    m_P2572Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
                }

                if (m_P2573Symbol != null)
                {
                    m_P2573Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
                }

                // Needs no null check: the checkbox always exists after InitializeComponent, and
                // removing a handler that was never added does nothing.
                CheckBox2575.CheckedChanged -= CheckBox2575_CheckedChanged;

                if (m_ToolTipInfo != null)
                {
                    m_ToolTipInfo.LinkClicked -= toolTip_m_P2575Symbol_LinkClicked;
                }
            }
            // The base class disposes the child controls and components after the handlers are
            // gone.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JerkTPLimitationCtl));
            this.LabelJerkDelayTime = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldJerkDelayTime = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelJerkAccelerationTime = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldJerkAccelerationTime = new Siemens.Automation.UI.Controls.TextBox();
            this.LabelP2575 = new Siemens.Automation.UI.Controls.Label();
            this.Led2575 = new Siemens.Automation.UI.Controls.LED();
            this.CheckBox2575 = new Siemens.Automation.UI.Controls.CheckBox();
            this.LabelP2574 = new Siemens.Automation.UI.Controls.Label();
            this.EditFieldP2574 = new Siemens.Automation.UI.Controls.TextBox();
            this.pictureBoxJerkInfo = new Siemens.Automation.UI.Controls.PictureBox();
            this.pictureBoxStLine = new Siemens.Automation.UI.Controls.PictureBox();
            this.LabelJerkInfo = new Siemens.Automation.UI.Controls.Label();
            this.pictureBoxJerkActivation = new Siemens.Automation.UI.Controls.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxJerkInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldJerkDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldJerkAccelerationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2574)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxJerkActivation)).BeginInit();
            this.SuspendLayout();
            // 
            // CheckBox2575
            // 
            this.CheckBox2575.Name = "CheckBox2575";
            this.CheckBox2575.Location = new System.Drawing.Point(15, 20);
            this.CheckBox2575.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.CheckBox2575.Text = this.CheckBox2575.Name;
            this.CheckBox2575.Size = new System.Drawing.Size(250, 20);
            this.CheckBox2575.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBox2575.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxStLine
            // 
            this.pictureBoxStLine.ControlToolTipSupport = null;
            this.pictureBoxStLine.Location = new System.Drawing.Point(265, 30);
            this.pictureBoxStLine.Name = "pictureBoxStLine";
            this.pictureBoxStLine.Size = new System.Drawing.Size(20, 2);
            // 
            // Led2575
            // 
            this.Led2575.Enabled = false;
            this.Led2575.Location = new System.Drawing.Point(285, 22);
            this.Led2575.Name = "Led2575";
            this.Led2575.Size = new System.Drawing.Size(14, 14);
            // 
            // pictureBoxJerkInfo
            // 
            this.pictureBoxJerkInfo.ControlToolTipSupport = null;
            this.pictureBoxJerkInfo.Location = new System.Drawing.Point(10, 80);
            this.pictureBoxJerkInfo.Name = "pictureBoxJerkInfo";
            this.pictureBoxJerkInfo.Size = new System.Drawing.Size(32, 32);
            // 
            // LabelJerkInfo
            // 
            this.LabelJerkInfo.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(0));
            this.LabelJerkInfo.Location = new System.Drawing.Point(50, 80);
            this.LabelJerkInfo.Name = "LabelJerkInfo";
            this.LabelJerkInfo.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(0));
            this.LabelJerkInfo.Size = new System.Drawing.Size(700, 18);
            this.LabelJerkInfo.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(0));
            this.LabelJerkInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelP2574
            // 
            this.LabelP2574.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.LabelP2574.Location = new System.Drawing.Point(3, 160);
            this.LabelP2574.Name = "LabelP2574";
            this.LabelP2574.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(0));
            this.LabelP2574.Size = new System.Drawing.Size(180, 18);
            this.LabelP2574.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(0));
            this.LabelP2574.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditFieldP2574
            // 
            this.EditFieldP2574.Location = new System.Drawing.Point(3, 182);
            this.EditFieldP2574.Name = "EditFieldP2574";
            this.EditFieldP2574.ShouldValidateValue = true;
            this.EditFieldP2574.Size = new System.Drawing.Size(180, 18);
            this.EditFieldP2574.Text = "";
            this.EditFieldP2574.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditFieldP2574.ShowUnitText = true;
            // 
            // LabelJerkAccelerationTime
            // 
            this.LabelJerkAccelerationTime.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.LabelJerkAccelerationTime.Location = new System.Drawing.Point(3, 286);
            this.LabelJerkAccelerationTime.Name = "LabelJerkAccelerationTime";
            this.LabelJerkAccelerationTime.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(0));
            this.LabelJerkAccelerationTime.Size = new System.Drawing.Size(180, 40);
            this.LabelJerkAccelerationTime.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(0));
            this.LabelJerkAccelerationTime.Text = this.LabelJerkAccelerationTime.Name;
            this.LabelJerkAccelerationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditFieldJerkAccelerationTime
            // 
            this.EditFieldJerkAccelerationTime.Location = new System.Drawing.Point(3, 328);
            this.EditFieldJerkAccelerationTime.Name = "EditFieldJerkAccelerationTime";
            this.EditFieldJerkAccelerationTime.ShouldValidateValue = true;
            this.EditFieldJerkAccelerationTime.Size = new System.Drawing.Size(180, 18);
            this.EditFieldJerkAccelerationTime.Text = "";
            this.EditFieldJerkAccelerationTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditFieldJerkAccelerationTime.ReadOnly = true;
            this.EditFieldJerkAccelerationTime.ShowUnitText = true;
            // 
            // LabelJerkDelayTime
            // 
            this.LabelJerkDelayTime.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.LabelJerkDelayTime.Location = new System.Drawing.Point(3, 370);
            this.LabelJerkDelayTime.Name = "LabelJerkDelayTime";
            this.LabelJerkDelayTime.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(0));
            this.LabelJerkDelayTime.Size = new System.Drawing.Size(180, 18);
            this.LabelJerkDelayTime.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(0));
            this.LabelJerkDelayTime.Text = this.LabelJerkDelayTime.Name;
            this.LabelJerkDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditFieldJerkDelayTime
            // 
            this.EditFieldJerkDelayTime.Location = new System.Drawing.Point(3, 392);
            this.EditFieldJerkDelayTime.Name = "EditFieldJerkDelayTime";
            this.EditFieldJerkDelayTime.ShouldValidateValue = true;
            this.EditFieldJerkDelayTime.Size = new System.Drawing.Size(180, 18);
            this.EditFieldJerkDelayTime.Text = "";
            this.EditFieldJerkDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EditFieldJerkDelayTime.ReadOnly = true;
            this.EditFieldJerkDelayTime.ShowUnitText = true;
            // 
            // pictureBoxJerkActivation
            // 
            this.pictureBoxJerkActivation.BackgroundImage = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Jerk_Inactive;
            this.pictureBoxJerkActivation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxJerkActivation.ControlToolTipSupport = null;
            this.pictureBoxJerkActivation.Location = new System.Drawing.Point(184, 153);
            this.pictureBoxJerkActivation.Name = "pictureBoxJerkInactive";
            this.pictureBoxJerkActivation.Size = new System.Drawing.Size(700, 250);

            // 
            // JerkTPLimitationCtl
            // 
            this.Size = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.pictureBoxJerkInfo);
            this.Controls.Add(this.LabelJerkInfo);
            this.Controls.Add(this.Led2575);
            this.Controls.Add(this.EditFieldP2574);
            this.Controls.Add(this.LabelP2574);
            this.Controls.Add(this.pictureBoxStLine);
            this.Controls.Add(this.LabelP2575);
            this.Controls.Add(this.LabelJerkAccelerationTime);
            this.Controls.Add(this.LabelJerkDelayTime);
            this.Controls.Add(this.EditFieldJerkAccelerationTime);
            this.Controls.Add(this.EditFieldJerkDelayTime);
            this.Controls.Add(this.CheckBox2575);
            this.Controls.Add(this.pictureBoxJerkActivation);
            this.Name = "JerkTPLimitationCtl";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxJerkInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldJerkDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldJerkAccelerationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFieldP2574)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxJerkActivation)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The four symbol fields stay null until Initialize runs with non-null parameters.
        /// </summary>
        private Symbol m_P2572Symbol = null;
        private Symbol m_P2573Symbol = null;
        private Symbol m_P2574Symbol = null;
        private Symbol m_P2575Symbol = null;
        /// <summary>
        /// Kept only so Dispose can remove the LinkClicked handler.
        /// </summary>
        private ToolTipInfo m_ToolTipInfo;
        /// <summary>
        /// True only while UpdateLedStatus sets the checkbox, telling CheckBox2575_CheckedChanged
        /// to ignore the change.
        /// </summary>
        private Boolean m_UpdatingLedStatus = false;
        private PictureBox pictureBoxJerkInfo;
        private PictureBox pictureBoxStLine;
        private Label LabelJerkInfo;
        private Label LabelP2575;
        private CheckBox CheckBox2575;
        private LED Led2575;
        private Label LabelP2574;
        private TextBox EditFieldP2574;
        private Label LabelJerkAccelerationTime;
        private TextBox EditFieldJerkAccelerationTime;
        private Label LabelJerkDelayTime;
        private TextBox EditFieldJerkDelayTime;
        private PictureBox pictureBoxJerkActivation;
    }
}
