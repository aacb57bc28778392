/*
 * Shows and edits the trigger part of a trace configuration: the trigger mode, the trigger
 * variable with its event type and thresholds, and the sampling cycle, duration and pretrigger.
 * All values live in DeviceLogic.TraceConfigurationContainer, and the control keeps little state
 * of its own. InitValues fills every field from the container, both at construction and whenever
 * the device logic raises DeviceDataChanged. The ValueChanged and Validated handlers write user
 * edits back, and each handler first records an undo string that holds the old and new value.
 * m_bIsRefreshing blocks that write-back while InitValues runs. AdaptPosition moves the lower
 * block of controls up when rows above it are hidden.
 */
#pragma warning disable 108

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic.ConfigurationInspector {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Dpi;
    using Siemens.Automation.UI.Theming;
    using Siemens.TechTrace.Editor.Interfaces.Strategy;
    using Siemens.TechTrace.Editor.Interfaces.TraceManagement;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.CultureInvariant;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.CultureVariant;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Helper;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.ConfigurationInspector.Signals;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.ConfigurationInspector.Trigger;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls;
    using CheckBox = Siemens.Automation.UI.Controls.CheckBox;
    using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
    using Label = Siemens.Automation.UI.Controls.Label;
    using LinkClickedEventArgs = Siemens.Automation.UI.Controls.LinkClickedEventArgs;
    using NumericUpDown = Siemens.Automation.UI.Controls.NumericUpDown;
    using PictureBox = Siemens.Automation.UI.Controls.PictureBox;
    using TextBox = Siemens.Automation.UI.Controls.TextBox;
    using UserControl = Siemens.Automation.UI.Controls.UserControl;

    /// <summary>
    /// The control hands itself to the auto-completion provider. It receives the chosen trigger
    /// symbol through SetSolution, and through GetService it gives out the configuration container
    /// as an IPropertyContainer.
    /// </summary>
    internal class TriggerUserControl : Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.UserControlBase, IServiceProvider, IAutoCompletionSelectedSolution {

        #region Private Fields

        /// <summary>
        /// Event choices for REAL and NONE symbols: the two edges and the two range events, with no
        /// bit pattern entry.
        /// </summary>
        private List<EventTypeDescription> m_RealEventTypes;
        /// <summary>
        /// Event choices for integer-like and string symbols, and for any data type not listed in
        /// SetEventType. It holds the same four entries as the real list plus EqualBitPattern, as
        /// separate objects.
        /// </summary>
        private List<EventTypeDescription> m_IntegerEventTypes;
        /// <summary>
        /// Event choices for BOOL symbols and for any trigger that has a bit index. It holds
        /// BitTrue and BitFalse only.
        /// </summary>
        private List<EventTypeDescription> m_BitEventTypes;
        /// <summary>
        /// The four trigger modes offered in comboBoxTriggerMode, in display order.
        /// ComboBoxTriggerMode_ValueChanged looks up the old and new names in this list for the
        /// undo text.
        /// </summary>
        private List<EventTypeDescription> m_TriggerEventTypes;
        /// <summary>
        /// The TriggerSymbol getter refreshes this cache on every successful lookup and returns it
        /// when no listed symbol matches. The setter compares against it to decide whether anything
        /// changed.
        /// </summary>
        private TraceableSymbol m_TraceableSymbol;
        /// <summary>
        /// Built once in the constructor and attached to textBoxTriggerVariable for
        /// auto-completion.
        /// </summary>
        private AutoCompletionSolutionProvider m_SolutionProvider;
        /// <summary>
        /// Taken from the last solution passed to SetSolution. While it is true, the TriggerSymbol
        /// setter only updates the cache and leaves the container alone.
        /// </summary>
        private bool m_IsIntermediate;
        /// <summary>
        /// This field and the other LocationY fields below each hold the base Y of one control in
        /// the lower block. AdaptPosition adds its offset to that base value and never to the
        /// control's current position.
        /// </summary>
        private int labelValueLocationY;
        private int labelWarningCycleLocationY;
        private int labelTimeLocationY;
        private int pictureBoxLocationY;
        private int pictureBoxWarningCycleLocationY;
        private int labelCycleLocationY;
        private int numericUpDownCycleLocationY;
        private int labelDurationLocationY;
        private int numericUpDownDurationLocationY;
        private int labelPreTriggerLocationY;
        private int numericUpDownPretriggerLocationY;
        private int checkBoxUseMaxDurationLocationY;
        /// <summary>
        /// These three descriptions come from the control unit table. They supply the unit texts of
        /// the timing fields, and the cycle description also supplies the cycle's starting value.
        /// </summary>
        private SymbolDescription m_SD_Duration;
        private SymbolDescription m_SD_Cycle;
        private SymbolDescription m_SD_Pretrigger;
        /// <summary>
        /// Passed to every ShowRolloutTipInfo call, and read through IsReadOnly by
        /// InitializeComponent to lock the input fields.
        /// </summary>
        private bool m_IsReadOnly;
        /// <summary>
        /// Set and cleared only inside InitValues. The ValueChanged, Validated and combo box
        /// handlers check it. CheckBoxUseMaxDuration_CheckedChanged does not, so when InitValues
        /// changes the check box, that handler still writes the flag and the undo text.
        /// </summary>
        private bool m_bIsRefreshing;
        /// <summary>
        /// The upper and lower threshold boxes' Validating handlers capture both boxes' values here
        /// before calling GetErrorMessage, which compares these fields and does not read the boxes.
        /// Any other caller of GetErrorMessage gets the values from the last such validation.
        /// </summary>
        private decimal m_valueUp;
        private decimal m_valueLow;
        /// <summary>
        /// The rollout tip that is showing now, if any. Control_Leave and SetSolution hide it and
        /// reset the field to null.
        /// </summary>
        private RolloutInfo m_RolloutTipInfo = null;
        /// <summary>
        /// Rebuilt on every AddToolTipToControl call as the help link target that is passed to the
        /// tooltip resolver.
        /// </summary>
        private string helpfilename;
        internal UserControl TriggerDependentUserCtl;
        private PictureBox pictureBox;
        private PictureBox pictureBoxWarningCycle;
        private CheckBox checkBoxUseMaxDuration;
        private Label labelTriggerMode;
        private Label labelTriggerVariable;
        private Label labelTriggerEvent;
        private Label labelCycle;
        private Label labelDuration;
        private Label labelWarningCycle;
        private Label labelLowerThreshold;
        private Label labelSingleThreshold;
        private Label labelUpperThreshold;
        private Label labelPreTrigger;
        private Label labelValue;
        private Label labelTime;
        private NumericUpDown numericUpDownCycle;
        private NumericUpDown numericUpDownDuration;
        private NumericUpDown numericUpDownPretrigger;
        private TextBox textBoxUpperThreshold;
        private TextBox textBoxTriggerVariable;
        private TextBox textBoxSingleThreshold;
        private TextBox textBoxLowerThreshold;
        private TextBox textBoxCurrentParamNr;
        private ComboBox comboBoxTriggerMode;
        private ComboBox comboBoxTriggerEvent;
        /// <summary>
        /// Created with this control and the read-only flag. It is shown only when the event is
        /// EqualBitPattern, and setvisibilityforBitPattern refreshes its buttons at that point.
        /// </summary>
        private BitPatternControl bitPatternControl;

        #endregion Private Fields

        #region Internal Types

        /// <summary>
        /// One entry in a trigger mode or trigger event combo box. The combo boxes bind
        /// DisplayMember to "Name" and ValueMember to "Id" by string, so renaming either property
        /// breaks the binding without a compile error.
        /// </summary>
        internal class EventTypeDescription {
            private string m_Name;

            #region Public Properties

            /// <summary>
            /// The value that the combo box returns as SelectedValue. Handlers cast it straight
            /// back to EventTypeEnumeration.
            /// </summary>
            public TriggerUserControl.EventTypeEnumeration Id { get; set; }

            public string Name {
                get {
                    return this.m_Name;
                }
            }
            #endregion Public Properties

            #region Public Methods

            /// <summary>
            /// A null name is shown as an empty string, so a combo box never displays "null" text.
            /// </summary>
            public override string ToString() {
                return this.m_Name ?? string.Empty;
            }
            #endregion Public Methods

            #region Internal Constructors

            internal EventTypeDescription(TriggerUserControl.EventTypeEnumeration id, string name) {
                this.Id = id;
                this.m_Name = name;
            }
            #endregion Internal Constructors
        }

        /// <summary>
        /// The container stores TriggerMode and TriggerEvent as plain ints, and Modus and
        /// TriggerEvent cast them directly. The position of each member therefore is its stored
        /// value: inserting or reordering members changes the meaning of every saved configuration.
        /// </summary>
        internal enum EventTypeEnumeration {
            None,
            Immediately,
            RisingEdge,
            FallingEdge,
            InRange,
            OutOfRange,
            EqualBitPattern,
            OnVar,
            OnError,
            OnWarning,
            BitTrue,
            BitFalse,
        }

        #endregion Internal Types

        #region Public Properties

        /// <summary>
        /// The constructor assigns the backing field before InitializeComponent runs, and
        /// InitializeComponent reads this property for every ReadOnly field and for
        /// bitPatternControl. A later change does not affect controls that are already built.
        /// </summary>
        public bool IsReadOnly {
            get {
                return m_IsReadOnly;
            }
            set {
                m_IsReadOnly = value;
            }
        }

        /// <summary>
        /// Gets the triggermode
        /// </summary>
        private EventTypeEnumeration Modus {
            // There is no range check. An int that matches no member gives an unnamed enum value,
            // and SetTriggerEventSettings then takes its default branch and hides every threshold
            // row.
            get {
                return (EventTypeEnumeration)DeviceLogic.TraceConfigurationContainer.TriggerMode;
            }
            set {
                DeviceLogic.TraceConfigurationContainer.TriggerMode = (int)value;
            }
        }
        #endregion Public Properties

        #region Internal Properties

        /// <summary>
        /// Gets the bitpattern
        /// </summary>
        internal TraceConfigurationContainer.BitMaskPattern BitMaskAndPattern {
            // A pass-through to the container. The TriggerEvent setter and the OnWarning and
            // OnError branches of InitValues also write this value.
            get {
                return DeviceLogic.TraceConfigurationContainer.BitMaskAndPattern;
            }
            set {
                DeviceLogic.TraceConfigurationContainer.BitMaskAndPattern = value;
            }
        }

        /// <summary>
        /// The getter casts the stored int in the same unchecked way as Modus.
        /// </summary>
        internal EventTypeEnumeration TriggerEvent {
            get {
                return (EventTypeEnumeration)DeviceLogic.TraceConfigurationContainer.TriggerEvent;
            }
            set {
                // The mask has only the trigger symbol's bit set. Example: BitIndex 5 gives 0x20.
                // BitTrue writes a pattern equal to the mask, and BitFalse writes pattern 0, so
                // the bit must be clear. A BitIndex of -1 (a BOOL symbol) takes bit 0, which holds
                // its value. Any other event leaves BitMaskAndPattern as it is.
                uint bitmask = 1u << Math.Max(0, TriggerSymbol.TraceableSymbolIdentification.BitIndex);
                // Reading TriggerSymbol above runs the full symbol lookup on every set, so the
                // mask follows whatever symbol the container identifies at that moment.
                if (value == EventTypeEnumeration.BitTrue) {
                    DeviceLogic.TraceConfigurationContainer.BitMaskAndPattern = new TraceConfigurationContainer.BitMaskPattern(bitmask, bitmask);
                } else if (value == EventTypeEnumeration.BitFalse) {
                    DeviceLogic.TraceConfigurationContainer.BitMaskAndPattern = new TraceConfigurationContainer.BitMaskPattern(bitmask, 0u << TriggerSymbol.TraceableSymbolIdentification.BitIndex);
                }
                // The event id is stored after any pattern change. This happens for every value,
                // including None and the non-bit events.
                DeviceLogic.TraceConfigurationContainer.TriggerEvent = (int)value;
            }
        }

        internal TraceableSymbol TriggerSymbol {
            get {
                int searchIndex;
                // This is a local copy. The substitution below changes only the lookup and never
                // writes back to the container.
                TraceableSymbolIdentification tsi = DeviceLogic.TraceConfigurationContainer.TraceableSymbolIdentification;
                // Parameter 2139 is where the warning and fault modes point the trigger (see
                // InitValues). It is replaced by 2, 62, -1 for the description and symbol lookup,
                // so those modes resolve to that symbol and not to 2139.
                if (tsi.ParameterNumber == 2139) { // CO/BO: State drive fault word
                    tsi = new TraceableSymbolIdentification(2, 62, -1); // p0946 alarmcode
                }
                // DOId 1 looks in the control unit table, and any other DOId looks in the servo table.
                // The indexers must already hold the parameter number, or a lookup exception may
                // be raised before the null check below.
                SymbolDescription sd = this.Symbols.getSymbolDescriptions()[(tsi.DOId == 1) ? Acx.DOType.DOCONTROLUNIT : Acx.DOType.DOSERVO][(uint)tsi.ParameterNumber];
                if (sd == null) {
                    return null;
                }
                // Only array parameters match on ArrayIndex; scalar symbols are listed with index
                // -1, so the stored index is ignored for them.
                if (sd.ArrayLength == 0) { //no array
                    searchIndex = -1;
                }
                else {
                    searchIndex=tsi.ArrayIndex;
                }
                // The first symbol that matches parameter number, DOId and array index wins. The
                // bit index is not part of the match, so every bit of a word resolves to the
                // word's listed symbol.
                foreach (TraceableSymbol ts in this.Symbols.TraceableSymbols) {
                    if (ts.TraceableSymbolIdentification.ParameterNumber == tsi.ParameterNumber && ts.TraceableSymbolIdentification.DOId == tsi.DOId && ts.TraceableSymbolIdentification.ArrayIndex == searchIndex) {
                        // A stored bit index of -1 returns the listed instance itself.
                        if (tsi.BitIndex == -1) { //no bit symbol
                            m_TraceableSymbol = ts;
                            return m_TraceableSymbol;
                        }
                        else { //bit symbol, combine traceableSymbolIdentification of trigger and symboldescription of TraceableSymbol
                            // For a bit trigger the identification comes from the configuration
                            // and the description from the listed word. Each read therefore builds
                            // a new instance and replaces the cache.
                            m_TraceableSymbol = new TraceableSymbol(tsi, ts.SymbolDescription);
                            return m_TraceableSymbol;
                        }
                    }
                }
                // If no listed symbol matches, the last cached symbol is returned, so a stale
                // trigger can survive a configuration change.
                return m_TraceableSymbol;
            }
            // Assigning the symbol does not refresh the threshold fields or the event list;
            // InitValues does that.
            set {
                // Setting the same instance only refreshes the two text boxes and writes nothing
                // to the configuration.
                if (m_TraceableSymbol == value) {
                    if (value == null) {
                        textBoxCurrentParamNr.Text = string.Empty;
                        textBoxCurrentParamNr.Text = string.Empty;
                    }
                    else {
                        // These reads go through the getter. The text boxes therefore show the
                        // symbol that the container identifies, looked up again, and not the
                        // assigned object directly.
                        textBoxCurrentParamNr.Text = TriggerSymbol.DisplayNameNumeric;
                        textBoxTriggerVariable.Text = TriggerSymbol.DisplayName;
                    }
                }
                else {
                    // The cache is updated before the container, so a read that follows on an
                    // intermediate choice still returns this value only when the container lookup
                    // finds no match.
                    m_TraceableSymbol = value;
                    // An intermediate autocomplete choice is kept locally only. It reaches the
                    // configuration container once a final solution is set.
                    if (!m_IsIntermediate) {
                        DeviceLogic.TraceConfigurationContainer.TraceableSymbolIdentification = value.TraceableSymbolIdentification;
                    }
                }
            }
        }

        #endregion Internal Properties

        #region Internal Constructors

        /// <summary>
        /// The order matters. Child controls are created and scaled first, then the label texts,
        /// symbol descriptions and event lists are built. Handlers are wired after the initial
        /// values of the fields are set, and InitValues runs last, once the configuration has been
        /// read.
        /// </summary>
        internal TriggerUserControl(DeviceLogicGALDAVIA deviceLogic, bool IsReadOnly)
            : base(deviceLogic) {
            m_IsReadOnly = IsReadOnly;
            // Layout is resumed before AdaptVertical and suspended again, so AdaptVertical works
            // on laid-out controls.
            SuspendLayout();
            // DPI scaling is applied before InitializeComponent, so the sizes and locations given
            // there are scaled by the framework.
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            InitializeComponent();
            BaseInit();
            baseInitialize();
            ResumeLayout();
            SuspendLayout();
            AdaptVertical();
            // These texts replace the placeholder texts that InitializeComponent gives the labels.
            this.labelCycle.Text = new MultiLanguageString("Text_LabelCycle", typeof(CultureVariant.Resources)).ToString();
            this.labelDuration.Text = new MultiLanguageString("Text_LabelDuration", typeof(CultureVariant.Resources)).ToString();
            this.labelPreTrigger.Text = new MultiLanguageString("Text_LabelPretrigger", typeof(CultureVariant.Resources)).ToString();
            this.labelTriggerMode.Text = new MultiLanguageString("Text_LabelTriggerMode", typeof(CultureVariant.Resources)).ToString();
            this.labelWarningCycle.Text = new MultiLanguageString("Text_LabelWarningCycle", typeof(CultureVariant.Resources)).ToString();
            this.labelTriggerVariable.Text = new MultiLanguageString("Text_LabelTriggerVariable", typeof(CultureVariant.Resources)).ToString();
            this.labelTriggerEvent.Text = new MultiLanguageString("Text_LabelTriggerEvent", typeof(CultureVariant.Resources)).ToString();
            this.labelValue.Text = new MultiLanguageString("Text_LabelValue", typeof(CultureVariant.Resources)).ToString();
            this.labelTime.Text = new MultiLanguageString("Text_LabelTime", typeof(CultureVariant.Resources)).ToString();
            // The information icon is scaled to the current DPI and drawn at 16 by 16 logical
            // pixels, the same as the picture box size set in InitializeComponent.
            this.pictureBoxWarningCycle.BackgroundImage = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_InfoInformation, "Icons.ICO_PE_InfoInformation"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
            // The control unit table's indexers must already hold these three entries. They are
            // read once, here, and not refreshed later.
            this.m_SD_Duration = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4721];
            this.m_SD_Pretrigger = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4722];
            this.m_SD_Cycle = Symbols.getSymbolDescriptions()[DOType.DOCONTROLUNIT][4723];

            // Each display name comes from the localized resources, while Id keeps the
            // language-neutral value that is stored in the container.
            this.m_TriggerEventTypes = new List<EventTypeDescription>();
            this.m_TriggerEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.Immediately, new MultiLanguageString("EventTypeEnumeration_Immediately", typeof(CultureVariant.Resources)).ToString()));
            this.m_TriggerEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.OnVar, new MultiLanguageString("EventTypeEnumeration_OnTag", typeof(CultureVariant.Resources)).ToString()));
            this.m_TriggerEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.OnWarning, new MultiLanguageString("EventTypeEnumeration_Warning", typeof(CultureVariant.Resources)).ToString()));
            this.m_TriggerEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.OnError, new MultiLanguageString("EventTypeEnumeration_Fault", typeof(CultureVariant.Resources)).ToString()));
            // The data source is bound before the SelectedValueChanged handler is attached, so the
            // first selection made by binding does not create an undo entry or write Modus.
            this.comboBoxTriggerMode.DataSource = m_TriggerEventTypes;
            this.comboBoxTriggerMode.DisplayMember = "Name";
            this.comboBoxTriggerMode.ValueMember = "Id";
            this.comboBoxTriggerMode.SelectedValueChanged += ComboBoxTriggerMode_ValueChanged;

            // The three lists are built once. SetEventType switches comboBoxTriggerEvent between
            // them as the trigger symbol's type requires.
            this.m_RealEventTypes = new List<EventTypeDescription>();
            this.m_BitEventTypes = new List<EventTypeDescription>();
            this.m_IntegerEventTypes = new List<EventTypeDescription>();
            this.m_RealEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.RisingEdge, new MultiLanguageString("EventTypeEnumeration_RisingSignal", typeof(CultureVariant.Resources)).ToString()));
            this.m_RealEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.FallingEdge, new MultiLanguageString("EventTypeEnumeration_FallingSignal", typeof(CultureVariant.Resources)).ToString()));
            this.m_RealEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.InRange, new MultiLanguageString("EventTypeEnumeration_InRange", typeof(CultureVariant.Resources)).ToString()));
            this.m_RealEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.OutOfRange, new MultiLanguageString("EventTypeEnumeration_OutOfRange", typeof(CultureVariant.Resources)).ToString()));
            this.m_BitEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.BitTrue, new MultiLanguageString("EventTypeEnumeration_BitTrue", typeof(CultureVariant.Resources)).ToString()));// TrueBit
            this.m_BitEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.BitFalse, new MultiLanguageString("EventTypeEnumeration_BitFalse", typeof(CultureVariant.Resources)).ToString()));// FalseBit
            // The integer list repeats the real list's four entries as new objects, so the two
            // lists share no EventTypeDescription instance.
            this.m_IntegerEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.RisingEdge, new MultiLanguageString("EventTypeEnumeration_RisingSignal", typeof(CultureVariant.Resources)).ToString()));
            this.m_IntegerEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.FallingEdge, new MultiLanguageString("EventTypeEnumeration_FallingSignal", typeof(CultureVariant.Resources)).ToString()));
            this.m_IntegerEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.InRange, new MultiLanguageString("EventTypeEnumeration_InRange", typeof(CultureVariant.Resources)).ToString()));
            this.m_IntegerEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.OutOfRange, new MultiLanguageString("EventTypeEnumeration_OutOfRange", typeof(CultureVariant.Resources)).ToString()));
            this.m_IntegerEventTypes.Add(new EventTypeDescription(EventTypeEnumeration.EqualBitPattern, new MultiLanguageString("EventTypeEnumeration_EqualBitPattern", typeof(CultureVariant.Resources)).ToString()));//EqualBitPattern
            // The design-time Y positions are saved once, as the base for AdaptPosition.
            this.labelValueLocationY = this.labelValue.Location.Y;
            this.labelWarningCycleLocationY = this.labelWarningCycle.Location.Y;
            this.pictureBoxWarningCycleLocationY = this.pictureBoxWarningCycle.Location.Y;
            this.labelTimeLocationY = this.labelTime.Location.Y;
            this.pictureBoxLocationY = this.pictureBox.Location.Y;
            this.labelCycleLocationY = this.labelCycle.Location.Y;
            this.numericUpDownCycleLocationY = this.numericUpDownCycle.Location.Y;
            this.labelDurationLocationY = this.labelDuration.Location.Y;
            this.numericUpDownDurationLocationY = this.numericUpDownDuration.Location.Y;
            this.labelPreTriggerLocationY = this.labelPreTrigger.Location.Y;
            this.numericUpDownPretriggerLocationY = this.numericUpDownPretrigger.Location.Y;
            this.checkBoxUseMaxDurationLocationY = this.checkBoxUseMaxDuration.Location.Y;

            // configure input fileds
            this.textBoxUpperThreshold.NumericOnly = true;
            this.textBoxUpperThreshold.Maximum = decimal.MaxValue;
            this.textBoxUpperThreshold.Minimum = decimal.MinValue;
            this.textBoxUpperThreshold.InputMode = InputMode.Floating;
            this.textBoxUpperThreshold.CausesValidation = true;
            this.textBoxUpperThreshold.Validated += On_textBoxUpperThreshold_Validated;
            this.textBoxUpperThreshold.Validating += TextBoxUpperThreshold_Validating;
            this.textBoxUpperThreshold.Leave += Control_Leave;

            // Same setup as the upper threshold. The single threshold is the one value used by the
            // edge events and, read-only, by BitTrue and BitFalse.
            this.textBoxSingleThreshold.NumericOnly = true;
            this.textBoxSingleThreshold.Maximum = decimal.MaxValue;
            this.textBoxSingleThreshold.Minimum = decimal.MinValue;
            this.textBoxSingleThreshold.InputMode = InputMode.Floating;
            this.textBoxSingleThreshold.CausesValidation = true;
            this.textBoxSingleThreshold.Validated += On_textBoxSingleThreshold_Validated;
            this.textBoxSingleThreshold.Validating += TextBoxSingleThreshold_Validating;
            this.textBoxSingleThreshold.Leave += Control_Leave;

            // Same setup as the upper threshold. The lower threshold is used only by InRange and
            // OutOfRange.
            this.textBoxLowerThreshold.NumericOnly = true;
            this.textBoxLowerThreshold.Maximum = decimal.MaxValue;
            this.textBoxLowerThreshold.Minimum = decimal.MinValue;
            this.textBoxLowerThreshold.InputMode = InputMode.Floating;
            this.textBoxLowerThreshold.CausesValidation = true;
            this.textBoxLowerThreshold.Validated += On_textBoxLowerThreshold_Validated;
            this.textBoxLowerThreshold.Validating += TextBoxLowerThreshold_Validating;
            this.textBoxLowerThreshold.Leave += Control_Leave;

            // configure Controls
            this.labelTriggerMode.Visible = true;
            this.comboBoxTriggerMode.Visible = true;

            if (this.m_SolutionProvider == null) {
                this.m_SolutionProvider = new AutoCompletionSolutionProvider(Symbols, this, false);
            }
            // Solutions chosen in the trigger variable box arrive through
            // IAutoCompletionSelectedSolution.SetSolution on this control.
            AutoCompletionSupportFactory.CreateForControl(this.textBoxTriggerVariable, this.m_SolutionProvider, this.m_SolutionProvider);

            // Three decimal places override the single decimal place set in InitializeComponent.
            // The same applies to the pretrigger and cycle fields below.
            this.numericUpDownDuration.UnitText = (MultiLanguageString)this.m_SD_Duration.Unit;
            this.numericUpDownDuration.DecimalPlaces = 3;
            this.numericUpDownDuration.Maximum = decimal.MaxValue;
            this.numericUpDownDuration.TextInput = false;
            this.numericUpDownDuration.Validating += NumericUpDownDuration_Validating;
            this.numericUpDownDuration.Validated += NumericUpDownDuration_Validated;
            this.numericUpDownDuration.ValueChanged += NumericUpDownDuration_ValueChanged;
            this.numericUpDownDuration.Leave += Control_Leave;

            // The pretrigger cannot go below zero here. InitValues later limits it against the
            // duration and snaps it to the cycle.
            this.numericUpDownPretrigger.UnitText = (MultiLanguageString)this.m_SD_Pretrigger.Unit;
            this.numericUpDownPretrigger.DecimalPlaces = 3;
            this.numericUpDownPretrigger.Minimum = 0m;
            this.numericUpDownPretrigger.Maximum = decimal.MaxValue;
            this.numericUpDownPretrigger.TextInput = false;
            this.numericUpDownPretrigger.Validating += NumericUpDownPretrigger_Validating;
            this.numericUpDownPretrigger.Validated += NumericUpDownPretrigger_Validated;
            this.numericUpDownPretrigger.ValueChanged += NumericUpDownPretrigger_ValueChanged;
            this.numericUpDownPretrigger.Leave += Control_Leave;

            this.numericUpDownCycle.UnitText = (MultiLanguageString)this.m_SD_Cycle.Unit;
            this.numericUpDownCycle.DecimalPlaces = 3;
            // The cycle field starts with the widest range, so the starting value below is
            // accepted. InitValues then raises Minimum to the cycle base.
            this.numericUpDownCycle.Minimum = decimal.MinValue;
            this.numericUpDownCycle.Maximum = decimal.MaxValue;
            this.numericUpDownCycle.TextInput = false;
            // The cycle starts at the symbol minimum. InitValues then sets the real minimum and
            // value from the container.
            this.numericUpDownCycle.Value = Convert.ToDecimal(this.m_SD_Cycle.MinValue);
            this.numericUpDownCycle.Validating += NumericUpDownCycle_Validating;
            this.numericUpDownCycle.Validated += NumericUpDownCycle_Validated;
            this.numericUpDownCycle.ValueChanged += NumericUpDownCycle_ValueChanged;
            this.numericUpDownCycle.Leave += Control_Leave;

            // These handlers are attached after all fields hold their starting values, so the
            // constructor's own assignments do not reach the container.
            this.comboBoxTriggerEvent.SelectedValueChanged += ComboBoxTriggerEvent_ValueChanged;
            this.checkBoxUseMaxDuration.CheckedChanged += CheckBoxUseMaxDuration_CheckedChanged;
            this.textBoxTriggerVariable.Validating += TextBoxTriggerVariable_Validating;
            this.textBoxTriggerVariable.Validated += TextBoxTriggerVariable_Validated;
            ((ITraceDeviceLogic)this.DeviceLogic).DeviceDataChanged += TriggerUserControl_DeviceDataChanged;

            ResumeLayout();
            // The configuration must be read before InitValues, which takes every value from the
            // container.
            DeviceLogic.TraceConfigurationContainer.ReadConfiguration(DeviceLogic.TraceConfiguration);
            // Tooltips for the fixed fields are added once here. The threshold boxes get theirs
            // from SetTriggerEventSettings each time InitValues runs.
            AddToolTipsToControls();
            this.InitValues();
        }
        #endregion Internal Constructors

        #region Private Methods

        private void NumericUpDownCycle_Validating(object sender, CancelEventArgs e) {
        }

        private void TextBoxTriggerVariable_Validated(object sender, EventArgs e) {

        }

        /// <summary>
        /// This runs only after a user edit. During InitValues the field is left as InitValues set
        /// it.
        /// </summary>
        private void NumericUpDownCycle_Validated(object sender, EventArgs e) {
            if (!m_bIsRefreshing) {
                // After validation the cycle field shows the stored cycle again. Convert.ToDecimal
                // alone does nothing more, and the control's own clamping may apply.
                numericUpDownCycle.Value = DeviceLogic.TraceConfigurationContainer.TriggerCycle;
            }

        }

        private void NumericUpDownPretrigger_Validated(object sender, EventArgs e) {
            if (!m_bIsRefreshing) {
                // After validation the field is reset to the stored value, raised to the minimum
                // if lower. Values the container changed show up again.
                numericUpDownPretrigger.Value = (DeviceLogic.TraceConfigurationContainer.PreTrigger > numericUpDownPretrigger.Minimum) ? DeviceLogic.TraceConfigurationContainer.PreTrigger : numericUpDownPretrigger.Minimum;
            }
        }

        /// <summary>
        /// Leaving any timing or threshold field removes the rollout tip that is showing and clears
        /// the reference to it.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e) {
            if (this.m_RolloutTipInfo != null) {
                this.m_RolloutTipInfo.HideRollOutTip();
                this.m_RolloutTipInfo = null;
            }
        }

        /// <summary>
        /// The check compares the two fields' current values, not the stored ones. e.Cancel is
        /// never set here, so a failed check only shows a tip and focus can still leave.
        /// </summary>
        private void NumericUpDownDuration_Validating(object sender, CancelEventArgs e) {
            string errorMessage = "";
            if (TriggerSymbol != null) {
                // A read-only duration field, which happens when max duration is in use, is never
                // reported as too short.
                if (Convert.ToDecimal(this.numericUpDownDuration.Value) < Convert.ToDecimal(this.numericUpDownCycle.Value) && !this.numericUpDownDuration.ReadOnly) {
                    errorMessage = new MultiLanguageString("Validation_DurationTooShort", typeof(CultureVariant.Resources)).ToString();
                }
                // The message is passed on even when it is empty, that is, when the duration is at
                // least one cycle long.
                ShowRolloutTipInfo(errorMessage, numericUpDownDuration, m_IsReadOnly);
            }
        }

        private void TextBoxTriggerVariable_Validating(object sender, CancelEventArgs e) {
        }

        /// <summary>
        /// Like the duration check, this check only shows a tip. It never cancels validation, so
        /// the Validated handler still runs.
        /// </summary>
        private void NumericUpDownPretrigger_Validating(object sender, CancelEventArgs e) {
            string errorMessage = "";
            if (TriggerSymbol != null) {

                // Pretrigger may not exceed the duration. Equal values pass, even though
                // InitValues keeps a two-cycle gap.
                if (Convert.ToDecimal(this.numericUpDownPretrigger.Value) > Convert.ToDecimal(this.numericUpDownDuration.Value)) {
                    errorMessage = new MultiLanguageString("Validation_PretriggerMismatchDuration", typeof(CultureVariant.Resources)).ToString();
                }
                ShowRolloutTipInfo(errorMessage, numericUpDownPretrigger, m_IsReadOnly);
            }
        }

        private void TextBoxSingleThreshold_Validating(object sender, CancelEventArgs e) {
            if (TriggerSymbol != null) {
                decimal value = Convert.ToDecimal(this.textBoxSingleThreshold.Value);
                decimal minValue = Convert.ToDecimal(TriggerSymbol.SymbolDescription.MinValue);
                decimal maxValue = Convert.ToDecimal(TriggerSymbol.SymbolDescription.MaxValue);
                string errorMessage = GetErrorMessage(textBoxSingleThreshold);
                // A tip is shown only when both symbol limits are non-zero. For symbols with a
                // zero limit, range errors are never shown.
                if (minValue != 0 && maxValue != 0) {
                    ShowRolloutTipInfo(errorMessage, textBoxSingleThreshold, m_IsReadOnly);
                }
            }
        }

        /// <summary>
        /// Both bound fields are refreshed here, before GetErrorMessage reads them. Example:
        /// InRange with lower 10 and upper 4 gives m_valueLow 10 and m_valueUp 4, so
        /// GetErrorMessage returns the lower-bound message.
        /// </summary>
        private void TextBoxLowerThreshold_Validating(object sender, CancelEventArgs e) {
            if (TriggerSymbol != null) {

                m_valueUp = Convert.ToDecimal(this.textBoxUpperThreshold.Value);
                m_valueLow = Convert.ToDecimal(this.textBoxLowerThreshold.Value);
                // Equal upper and lower thresholds are not checked at all, and no tip is shown for
                // them.
                if (m_valueUp != m_valueLow) {

                    decimal minValue = Convert.ToDecimal(TriggerSymbol.SymbolDescription.MinValue);
                    decimal maxValue = Convert.ToDecimal(TriggerSymbol.SymbolDescription.MaxValue);
                    string errorMessage = GetErrorMessage(textBoxLowerThreshold);
                    if (minValue != 0 && maxValue != 0) {
                        ShowRolloutTipInfo(errorMessage, textBoxLowerThreshold, m_IsReadOnly);
                    }
                }
            }
        }

        /// <summary>
        /// The mirror of the lower-threshold check. With the same InRange example, 4 is less than
        /// 10, so the upper-bound message is shown.
        /// </summary>
        private void TextBoxUpperThreshold_Validating(object sender, CancelEventArgs e) {
            if (TriggerSymbol != null) {

                m_valueUp = Convert.ToDecimal(this.textBoxUpperThreshold.Value);
                m_valueLow = Convert.ToDecimal(this.textBoxLowerThreshold.Value);
                if (m_valueUp != m_valueLow) {

                    decimal minValue = Convert.ToDecimal(TriggerSymbol.SymbolDescription.MinValue);
                    decimal maxValue = Convert.ToDecimal(TriggerSymbol.SymbolDescription.MaxValue);
                    string errorMessage = GetErrorMessage(textBoxUpperThreshold);
                    if (minValue != 0 && maxValue != 0) {
                        ShowRolloutTipInfo(errorMessage, textBoxUpperThreshold, m_IsReadOnly);
                    }
                }
            }
        }

        /// <summary>
        /// The undo text is built from the container's value before it is overwritten, so this
        /// order is required. Both numbers are formatted with the invariant culture, so the undo
        /// text does not depend on the UI language.
        /// </summary>
        private void NumericUpDownPretrigger_ValueChanged(object sender, EventArgs e) {
            if (!m_bIsRefreshing) {
                setUndoText(labelPreTrigger.Text, DeviceLogic.TraceConfigurationContainer.PreTrigger.ToString(CultureInfo.InvariantCulture), numericUpDownPretrigger.Value.ToString(CultureInfo.InvariantCulture));
                DeviceLogic.TraceConfigurationContainer.PreTrigger = numericUpDownPretrigger.Value;
            }

        }

        /// <summary>
        /// Same pattern as the pretrigger: first the undo text with the old stored duration, then
        /// the new value.
        /// </summary>
        private void NumericUpDownDuration_ValueChanged(object sender, EventArgs e) {
            if (!m_bIsRefreshing) {
                setUndoText(labelDuration.Text, DeviceLogic.TraceConfigurationContainer.TriggerDuration.ToString(CultureInfo.InvariantCulture), numericUpDownDuration.Value.ToString(CultureInfo.InvariantCulture));
                DeviceLogic.TraceConfigurationContainer.TriggerDuration = numericUpDownDuration.Value;
            }
        }

        /// <summary>
        /// Runs after validation and sets the field to the stored value. When Use max duration is
        /// checked, that is the maximum duration; otherwise it is the stored duration. A value
        /// below the field minimum is raised to that minimum.
        /// </summary>
        private void NumericUpDownDuration_Validated(object sender, EventArgs e) {

            if (!m_bIsRefreshing) {
                if (this.checkBoxUseMaxDuration.Checked) {
                    // With max duration checked, the field shows the maximum duration and not the
                    // stored duration.
                    numericUpDownDuration.Value = (DeviceLogic.TraceConfigurationContainer.TriggerMaxDuration > numericUpDownDuration.Minimum) ? DeviceLogic.TraceConfigurationContainer.TriggerMaxDuration : numericUpDownDuration.Minimum;
                }
                else {
                    numericUpDownDuration.Value = (DeviceLogic.TraceConfigurationContainer.TriggerDuration > numericUpDownDuration.Minimum) ? DeviceLogic.TraceConfigurationContainer.TriggerDuration : numericUpDownDuration.Minimum;
                }
            }
        }

        /// <summary>
        /// Same pattern for the cycle. The duration and pretrigger increments are not adjusted
        /// here; only the next InitValues run does that.
        /// </summary>
        private void NumericUpDownCycle_ValueChanged(object sender, EventArgs e) {
            if (!m_bIsRefreshing) {
                setUndoText(this.labelCycle.Text, DeviceLogic.TraceConfigurationContainer.TriggerCycle.ToString(CultureInfo.InvariantCulture), numericUpDownCycle.Value.ToString(CultureInfo.InvariantCulture));
                DeviceLogic.TraceConfigurationContainer.TriggerCycle = numericUpDownCycle.Value;

            }
        }

        /// <summary>
        /// The old name is looked up with FirstOrDefault, because the stored mode may not be one of
        /// the four listed. That gives null in the undo text. The new value always comes from the
        /// list, so First is used.
        /// </summary>
        private void ComboBoxTriggerMode_ValueChanged(object sender, EventArgs e) {
            if (!m_bIsRefreshing) {
                string oldvalue = (from tet in this.m_TriggerEventTypes
                                   where tet.Id == this.Modus
                                   select tet.Name).FirstOrDefault();
                string newvalue = (from tet in this.m_TriggerEventTypes
                                   where tet.Id == (EventTypeEnumeration)this.comboBoxTriggerMode.SelectedValue
                                   select tet.Name).First();
                setUndoText(this.labelTriggerMode.Text, oldvalue, newvalue);
                // Only the stored mode changes here. The rows and picture that belong to the new
                // mode are set by InitValues.
                Modus = (EventTypeEnumeration)comboBoxTriggerMode.SelectedValue;

            }
        }

        private void ComboBoxTriggerEvent_ValueChanged(object sender, EventArgs e) {
            if (!m_bIsRefreshing) {
                // SetEventType always assigns one of the List fields as the data source, so this
                // cast holds after any InitValues run.
                List<EventTypeDescription> triggerEventTypes = (List<EventTypeDescription>)comboBoxTriggerEvent.DataSource;
                setUndoText(labelTriggerEvent.Text, (from tet in triggerEventTypes where tet.Id == TriggerEvent select tet.Name).FirstOrDefault(), comboBoxTriggerEvent.Text);
                // A null selection, as during a data source swap, counts as RisingEdge.
                TriggerEvent = comboBoxTriggerEvent.SelectedValue == null ? EventTypeEnumeration.RisingEdge : (EventTypeEnumeration)comboBoxTriggerEvent.SelectedValue;
            }

        }

        /// <summary>
        /// A full reload: the fields, visibility, limits and positions are all rebuilt from the
        /// container.
        /// </summary>
        private void TriggerUserControl_DeviceDataChanged(object sender, EventArgs e) {
            InitValues();
        }

        /// <summary>
        /// Uses the bound values that the caller's Validating handler captured. Each box gets at
        /// most one message, because the InRange and OutOfRange branches are exclusive. Any other
        /// box, and any other event, gets an empty string.
        /// </summary>
        internal string GetErrorMessage(TextBox textbox) {
            String errorMessage = "";
            if (textbox == textBoxUpperThreshold) {
                // InRange allows upper equal to lower. OutOfRange rejects upper equal to lower
                // too, because both bounds use >=.
                if ((this.TriggerEvent == EventTypeEnumeration.InRange) && (m_valueUp < m_valueLow)) {
                    errorMessage += new MultiLanguageString("EventValueUpperBound_ValueSmallerOrEqualThanLowerBound", typeof(CultureVariant.Resources)).ToString();
                }
                else if ((this.TriggerEvent == EventTypeEnumeration.OutOfRange) && (m_valueLow >= m_valueUp)) {
                    errorMessage += new MultiLanguageString("EventValueUpperBound_ValueSmallerThanLowerBound", typeof(CultureVariant.Resources)).ToString();
                }
            }

            if (textbox == textBoxLowerThreshold) {
                if ((this.TriggerEvent == EventTypeEnumeration.InRange) && (m_valueLow > m_valueUp)) {
                    errorMessage += new MultiLanguageString("EventValueLowerBound_ValueBiggerOrEqualThanUpperBound", typeof(CultureVariant.Resources)).ToString();
                }
                else if ((this.TriggerEvent == EventTypeEnumeration.OutOfRange) && (m_valueLow >= m_valueUp)) {
                    errorMessage += new MultiLanguageString("EventValueLowerBound_ValueBiggerThanUpperBound", typeof(CultureVariant.Resources)).ToString();
                }
            }
            return errorMessage;
        }

        /// <summary>
        /// Opens the help topic with id 5152, the same number that HelpId returns.
        /// </summary>
        internal void toolTip_LinkClicked(object sender, LinkClickedEventArgs e) {
            showHelp("TFTraceV90PN", 5152);
        }

        /// <summary>
        /// Rebuilds the whole panel from the container in this order: the symbol values and event
        /// list, the check box and mode, the mode-dependent rows, the event rows, the timing limits
        /// and values, the positions, and finally validation.
        /// </summary>
        private void InitValues() {
            SuspendLayout();
            // Both flags stop the ValueChanged and Validated handlers from writing back to the
            // container or the undo text while the controls are being filled. They must be cleared
            // only after ValidateChildren.
            m_bIsRefreshing = true;
            DeviceLogic.IsFlushing = true;

            // Changes written through tc below reach the stored configuration even while the panel
            // is refreshing.
            TraceConfigurationContainer tc = DeviceLogic.TraceConfigurationContainer;
            //load custom props of this signal

            this.setValuesforTriggerSymbol();
            this.SetEventType(this.TriggerSymbol);
            // If this changes the checked state, CheckBoxUseMaxDuration_CheckedChanged runs now,
            // which locks the duration field and writes an undo entry.
            this.checkBoxUseMaxDuration.Checked = tc.TriggerUseMaxDuration;
            comboBoxTriggerMode.SelectedValue = (EventTypeEnumeration)tc.TriggerMode;
            // The warning hint about the cycle is shown only when more than four signals are
            // configured.
            this.labelWarningCycle.Visible = ((ITraceConfigurationReadOnly)DeviceLogic.TraceConfiguration).Signals.Count() > 4;
            this.pictureBoxWarningCycle.Visible = this.labelWarningCycle.Visible;
            switch (Modus) {
                // setvisibilityforTriggerVar(false) also hides the pretrigger row. The warning and
                // fault branches show it again, while Immediately keeps it hidden.
                case EventTypeEnumeration.Immediately:
                    this.setvisibilityforTriggerVar(false);
                    pictureBox.Image = CultureInvariant.Resources.Recordimmediately;
                    break;
                case EventTypeEnumeration.OnVar:
                    this.setvisibilityforTriggerVar(true);
                    break;
                case EventTypeEnumeration.OnWarning:
                    this.setvisibilityforTriggerVar(false);
                    labelPreTrigger.Visible = true;
                    numericUpDownPretrigger.Visible = true;
                    pictureBox.Image = CultureInvariant.Resources.TagWarning;
                    // Warning mode always triggers on bit 7 of 2139, element 0. This overwrites
                    // whatever trigger symbol and pattern were stored before.
                    DeviceLogic.TraceConfigurationContainer.TraceableSymbolIdentification = new TraceableSymbolIdentification(2, 2139, 0);
                    DeviceLogic.TraceConfigurationContainer.BitMaskAndPattern = new TraceConfigurationContainer.BitMaskPattern(128 /* 1 << 7*/, 128 /* 1 << 7*/);
                    break;
                case EventTypeEnumeration.OnError:
                    this.setvisibilityforTriggerVar(false);
                    labelPreTrigger.Visible = true;
                    numericUpDownPretrigger.Visible = true;
                    pictureBox.Image = CultureInvariant.Resources.TagError;
                    // Fault mode always triggers on bit 3 of 2139, element 0, and overwrites the
                    // stored trigger symbol and pattern.
                    DeviceLogic.TraceConfigurationContainer.TraceableSymbolIdentification = new TraceableSymbolIdentification(2, 2139, 0);
                    DeviceLogic.TraceConfigurationContainer.BitMaskAndPattern = new TraceConfigurationContainer.BitMaskPattern(8 /* 1 << 3*/, 8 /* 1 << 3*/);
                    break;

            }
            // This runs after the mode switch, because it sets the threshold and bit pattern rows
            // that the switch does not touch.
            this.SetTriggerEventSettings();

            // A cycle below the base cycle is raised to the base. The base is also the minimum and
            // the step, so every value the user can reach is a multiple of the base.
            this.numericUpDownCycle.Value = tc.TriggerCycle < tc.TriggerCycleBase ? tc.TriggerCycleBase : tc.TriggerCycle;
            this.numericUpDownCycle.Minimum = tc.TriggerCycleBase;
            this.numericUpDownCycle.Increment = tc.TriggerCycleBase;

            // The duration floor is two cycles, capped by the maximum duration. Example: cycle 2
            // and max 3 give a minimum of 3. The increment follows the cycle, so stepping stays on
            // cycle multiples.
            this.numericUpDownDuration.Minimum = Math.Min((2 * tc.TriggerCycle), tc.TriggerMaxDuration);
            this.numericUpDownDuration.Increment = tc.TriggerCycle;
            this.numericUpDownDuration.Maximum = 3600000;

            // The pretrigger is set before its bound and snapping steps below. Its Maximum stays
            // at decimal.MaxValue on the first run and becomes 3600000 at the end of this method.
            this.numericUpDownPretrigger.Value = tc.PreTrigger;

            // The maximum duration, when used, is taken as it is, without the clamping or snapping
            // that the stored duration gets.
            if (this.checkBoxUseMaxDuration.Checked) {
                this.numericUpDownDuration.Value = tc.TriggerMaxDuration;
            }
            else {
                // A stored duration is raised to the floor and then capped by the maximum
                // duration. Example: cycle 2, max 100 and stored duration 1 give a floor of 4, so
                // the field shows 4.
                this.numericUpDownDuration.Value = Math.Min(tc.TriggerMaxDuration, (tc.TriggerDuration > numericUpDownDuration.Minimum) ? tc.TriggerDuration : this.numericUpDownDuration.Minimum);

                // The duration is snapped to a whole number of sampling cycles. Example: duration
                // 10.5 and cycle 2 give Convert.ToInt32(5.25) = 5, so the duration becomes 10.
                // Convert.ToInt32 rounds half to even.
                if (this.numericUpDownDuration.Value % this.numericUpDownCycle.Value != 0.000m) {
                    this.numericUpDownDuration.Value = Math.Min((Convert.ToInt32(this.numericUpDownDuration.Value / this.numericUpDownCycle.Value) * this.numericUpDownCycle.Value), 3600000);
                }
            }
            // The corrected duration and pretrigger are written straight to the container, so
            // opening the panel can change the stored configuration.
            tc.TriggerDuration = this.numericUpDownDuration.Value;
            //initialize checkbox for maxduration
            this.checkBoxUseMaxDuration.Text = new MultiLanguageString("Text_UseMaxDuration", typeof(CultureVariant.Resources)).ToString() + string.Format(new MultiLanguageString("Text_UseMaxDurationAppendix", typeof(CultureVariant.Resources)).ToString(), tc.TriggerMaxDuration.ToString("f3"));

            //control coerces pretrigger with duration
            if (this.numericUpDownPretrigger.Value > this.numericUpDownDuration.Value - 2 * tc.TriggerCycle) {
                this.numericUpDownPretrigger.Value = Math.Min(this.numericUpDownDuration.Value, this.numericUpDownDuration.Value == 0m ? 0m : Math.Max(0m, this.numericUpDownDuration.Value - 2 * tc.TriggerCycle));
            }
            // The pretrigger is snapped to a multiple of the cycle in the same way. Example: 7
            // with cycle 2 gives Convert.ToInt32(3.5) = 4, so the pretrigger becomes 8. That can
            // be above the bound just applied, because Convert.ToInt32 rounds half to even rather
            // than truncating.
            if (this.numericUpDownPretrigger.Value % this.numericUpDownCycle.Value != 0.000m) {
                this.numericUpDownPretrigger.Value = Math.Min((Convert.ToInt32(this.numericUpDownPretrigger.Value / this.numericUpDownCycle.Value) * this.numericUpDownCycle.Value), 3600000);
            }
            tc.PreTrigger = this.numericUpDownPretrigger.Value;
            // The step follows the cycle, as for the duration, so arrow keys keep the pretrigger
            // on cycle multiples.
            this.numericUpDownPretrigger.Increment = tc.TriggerCycle;
            this.numericUpDownPretrigger.Maximum = 3600000;

            // Positions are worked out only after every row's visibility is final, because
            // AdaptPosition reads the visibility of the trigger variable and event rows.
            this.AdaptPosition();
            ResumeLayout();
            // This runs the Validating handlers once, so rollout tips show for a configuration
            // that is already invalid. Write-back is still suppressed at this point.
            this.ValidateChildren();
            m_bIsRefreshing = false;
            DeviceLogic.IsFlushing = false;
        }

        /// <summary>
        /// Only OnVar shows threshold or bit pattern rows. Every other mode goes to
        /// setvisibilityforNone. The combo box selection made here does not write back, because
        /// InitValues is the only caller and it sets m_bIsRefreshing first.
        /// </summary>
        private void SetTriggerEventSettings() {

            switch (Modus) {
                case EventTypeEnumeration.OnVar:
                    switch (TriggerEvent) {
                        // A stored event of None is shown as RisingEdge, but the container keeps
                        // None until the user picks an event.
                        case EventTypeEnumeration.None:
                        case EventTypeEnumeration.RisingEdge:
                            this.setvisibilityforSingleThreshold();
                            pictureBox.Image = CultureInvariant.Resources.RisingSignal;
                            this.labelSingleThreshold.Text = CultureInvariant.Resources.CompareOperationGreaterThan;
                            this.comboBoxTriggerEvent.SelectedValue = EventTypeEnumeration.RisingEdge;
                            this.comboBoxTriggerEvent.Text = new MultiLanguageString("EventTypeEnumeration_RisingSignal", typeof(CultureVariant.Resources)).ToString();
                            this.AddToolTipToControl(textBoxSingleThreshold, new MultiLanguageString("ToolTipText_CompareOperationSignalRisingValueEquals", typeof(CultureVariant.Resources)).ToString());
                            break;

                        case EventTypeEnumeration.FallingEdge:
                            this.setvisibilityforSingleThreshold();
                            pictureBox.Image = CultureInvariant.Resources.FallingSignal;
                            this.labelSingleThreshold.Text = CultureInvariant.Resources.CompareOperationLessThan;
                            this.comboBoxTriggerEvent.SelectedValue = EventTypeEnumeration.FallingEdge;
                            this.comboBoxTriggerEvent.Text = new MultiLanguageString("EventTypeEnumeration_FallingSignal", typeof(CultureVariant.Resources)).ToString();
                            this.AddToolTipToControl(textBoxSingleThreshold, new MultiLanguageString("ToolTipText_CompareOperationSignalFallingValueEquals", typeof(CultureVariant.Resources)).ToString());
                            break;

                        // InRange compares inclusively on both sides: the lower box shows ">=" and
                        // the upper box shows "<=".
                        case EventTypeEnumeration.InRange:
                            this.setvisibilityforUpperLowerThreshold();
                            pictureBox.Image = CultureInvariant.Resources.TagInRange;
                            this.labelLowerThreshold.Text = CultureInvariant.Resources.CompareOperationGreaterOrEqual;
                            this.comboBoxTriggerEvent.SelectedValue = EventTypeEnumeration.InRange;
                            this.comboBoxTriggerEvent.Text = new MultiLanguageString("EventTypeEnumeration_InRange", typeof(CultureVariant.Resources)).ToString();
                            this.AddToolTipToControl(textBoxLowerThreshold, new MultiLanguageString("ToolTipText_CompareOperationGreaterOrEqual", typeof(CultureVariant.Resources)).ToString());

                            this.labelUpperThreshold.Text = CultureInvariant.Resources.CompareOperationLessOrEqual;
                            this.AddToolTipToControl(textBoxUpperThreshold, new MultiLanguageString("ToolTipText_CompareOperationLessOrEqual", typeof(CultureVariant.Resources)).ToString());

                            break;

                        // OutOfRange uses strict operators: "<" on the upper row and ">" on the
                        // lower row.
                        case EventTypeEnumeration.OutOfRange:
                            this.setvisibilityforUpperLowerThreshold();
                            pictureBox.Image = CultureInvariant.Resources.TagOutOfRange;
                            this.labelUpperThreshold.Text = CultureInvariant.Resources.CompareOperationLessThan;
                            this.comboBoxTriggerEvent.SelectedValue = EventTypeEnumeration.OutOfRange;
                            this.comboBoxTriggerEvent.Text = new MultiLanguageString("EventTypeEnumeration_OutOfRange", typeof(CultureVariant.Resources)).ToString();
                            this.AddToolTipToControl(textBoxUpperThreshold, new MultiLanguageString("ToolTipText_CompareOperationGreaterThan", typeof(CultureVariant.Resources)).ToString());

                            this.labelLowerThreshold.Text = CultureInvariant.Resources.CompareOperationGreaterThan;
                            this.AddToolTipToControl(textBoxLowerThreshold, new MultiLanguageString("ToolTipText_CompareOperationLessThan", typeof(CultureVariant.Resources)).ToString());

                            break;

                        // The bit pattern event has no threshold tooltip. Its mask and pattern are
                        // edited in bitPatternControl, which works on BitMaskAndPattern.
                        case EventTypeEnumeration.EqualBitPattern:
                            pictureBox.Image = CultureInvariant.Resources.TagEqBitPattern;
                            this.comboBoxTriggerEvent.SelectedValue = EventTypeEnumeration.EqualBitPattern;
                            this.comboBoxTriggerEvent.Text = new MultiLanguageString("EventTypeEnumeration_EqualBitPattern", typeof(CultureVariant.Resources)).ToString();
                            this.setvisibilityforBitPattern();
                            break;

                        // BitTrue fixes the single threshold at 1 and makes it read-only.
                        // setvisibilityforBit also writes that 1 to the container.
                        case EventTypeEnumeration.BitTrue:
                            pictureBox.Image = CultureInvariant.Resources.TagEqTRUE;
                            this.labelSingleThreshold.Text = CultureInvariant.Resources.CompareOperationEqual;
                            this.comboBoxTriggerEvent.SelectedValue = EventTypeEnumeration.BitTrue;
                            this.comboBoxTriggerEvent.Text = new MultiLanguageString("EventTypeEnumeration_BitTrue", typeof(CultureVariant.Resources)).ToString();
                            this.AddToolTipToControl(textBoxSingleThreshold, new MultiLanguageString("ToolTipText_CompareOperationValueEquals", typeof(CultureVariant.Resources)).ToString());
                            this.setvisibilityforBit(1m);
                            break;
                        // BitFalse works the same way with a fixed value of 0.
                        case EventTypeEnumeration.BitFalse:
                            pictureBox.Image = CultureInvariant.Resources.TagEqFALSE;
                            this.labelSingleThreshold.Text = CultureInvariant.Resources.CompareOperationEqual;
                            this.comboBoxTriggerEvent.SelectedValue = EventTypeEnumeration.BitFalse;
                            this.comboBoxTriggerEvent.Text = new MultiLanguageString("EventTypeEnumeration_BitFalse", typeof(CultureVariant.Resources)).ToString();
                            this.AddToolTipToControl(textBoxSingleThreshold, new MultiLanguageString("ToolTipText_CompareOperationValueEquals", typeof(CultureVariant.Resources)).ToString());
                            this.setvisibilityforBit(0m);
                            break;
                    }
                    break;
                default:
                    this.setvisibilityforNone();
                    break;
            }
        }

        /// <summary>
        /// The X coordinates stay as they are; only Y moves. The trigger variable, event and
        /// threshold controls are not moved.
        /// </summary>
        internal void AdaptPosition() {
            // Each hidden row, the trigger variable and then the trigger event, moves the lower
            // block up by 22 pixels. Example: both hidden gives -44. The offsets are added to the
            // Y positions saved in the constructor, so calling this more than once does not add
            // up.
            int offsetY = (this.textBoxTriggerVariable.Visible ? 0 : -22) + (this.comboBoxTriggerEvent.Visible ? 0 : -22);

            this.labelValue.Location = new Point(this.labelValue.Location.X, this.labelValueLocationY + offsetY);
            this.labelTime.Location = new Point(this.labelTime.Location.X, this.labelTimeLocationY + offsetY);
            this.pictureBox.Location = new Point(this.pictureBox.Location.X, this.pictureBoxLocationY + offsetY);
            this.labelCycle.Location = new Point(this.labelCycle.Location.X, this.labelCycleLocationY + offsetY);
            this.labelWarningCycle.Location = new Point(this.labelWarningCycle.Location.X, this.labelWarningCycleLocationY + offsetY);
            this.numericUpDownCycle.Location = new Point(this.numericUpDownCycle.Location.X, this.numericUpDownCycleLocationY + offsetY);
            this.pictureBoxWarningCycle.Location = new Point(this.pictureBoxWarningCycle.Location.X, this.pictureBoxWarningCycleLocationY + offsetY);
            this.labelDuration.Location = new Point(this.labelDuration.Location.X, this.labelDurationLocationY + offsetY);
            this.numericUpDownDuration.Location = new Point(this.numericUpDownDuration.Location.X, this.numericUpDownDurationLocationY + offsetY);
            this.labelPreTrigger.Location = new Point(this.labelPreTrigger.Location.X, this.labelPreTriggerLocationY + offsetY);
            this.numericUpDownPretrigger.Location = new Point(this.numericUpDownPretrigger.Location.X, this.numericUpDownPretriggerLocationY + offsetY);
            this.checkBoxUseMaxDuration.Location = new Point(this.checkBoxUseMaxDuration.Location.X, this.checkBoxUseMaxDurationLocationY + offsetY);
        }

        /// <summary>
        /// The flag is written on every change, whether the user or InitValues caused it, because
        /// this handler does not check m_bIsRefreshing.
        /// </summary>
        private void CheckBoxUseMaxDuration_CheckedChanged(object sender, EventArgs e) {
            DeviceLogic.TraceConfigurationContainer.TriggerUseMaxDuration = this.checkBoxUseMaxDuration.Checked;
            if (this.checkBoxUseMaxDuration.Checked) {
                // A read-only duration makes NumericUpDownDuration_Validating skip the too-short
                // check, and NumericUpDownDuration_Validated then shows the maximum duration.
                numericUpDownDuration.ReadOnly = true;
                numericUpDownDuration.BackColor = ThemeManager.Instance.GetTheme().Color.GridReadonly;
                setUndoTextCheckBox(this.checkBoxUseMaxDuration.Text, true);
            }
            else {
                numericUpDownDuration.ReadOnly = false;
                numericUpDownDuration.BackColor = ThemeManager.Instance.GetTheme().Color.White;
                setUndoTextCheckBox(this.checkBoxUseMaxDuration.Text, false);
            }
        }

        /// <summary>
        /// Validated follows Validating, and the Validating handlers never cancel, so every edit
        /// that leaves the box is stored, even one that showed an error tip.
        /// </summary>
        private void On_textBoxLowerThreshold_Validated(object sender, EventArgs e) {
            if (!m_bIsRefreshing) {
                DeviceLogic.TraceConfigurationContainer.LowerThreshold = textBoxLowerThreshold.Value;
            }

        }

        /// <summary>
        /// Same rule for the upper threshold: the value is stored whatever GetErrorMessage
        /// reported.
        /// </summary>
        private void On_textBoxUpperThreshold_Validated(object sender, EventArgs e) {
            if (!m_bIsRefreshing) {
                DeviceLogic.TraceConfigurationContainer.UpperThreshold = textBoxUpperThreshold.Value;
            }
        }

        /// <summary>
        /// The single threshold is stored here for edge events. For BitTrue and BitFalse,
        /// setvisibilityforBit stores the fixed value.
        /// </summary>
        private void On_textBoxSingleThreshold_Validated(object sender, EventArgs e) {
            if (!m_bIsRefreshing) {
                DeviceLogic.TraceConfigurationContainer.SingleThreshold = textBoxSingleThreshold.Value;
            }
        }
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Any selection first clears the error state of the variable box. A null value stops after
        /// that, and the symbol and container stay unchanged.
        /// </summary>
        void IAutoCompletionSelectedSolution.SetSolution(object value) {

            this.textBoxTriggerVariable.BackColor = ThemeManager.Instance.GetTheme().Color.White;
            if (m_RolloutTipInfo != null) {
                m_RolloutTipInfo.HideRollOutTip();
                m_RolloutTipInfo = null;
            }
            if (value != null) {
                // The intermediate flag must be set before the TriggerSymbol assignment below,
                // because the setter reads it to decide whether to write to the container.
                m_IsIntermediate = ((IAutoCompleteSolution)value).IsIntermediate;
                // The old name is read before the assignment; the null-conditional gives a null
                // old value when no symbol resolves.
                setUndoText(labelTriggerVariable.Text, TriggerSymbol?.DisplayName, ((TraceableSymbol)((IAutoCompleteSolution)value).Solution).DisplayName);
                TriggerSymbol = (TraceableSymbol)((IAutoCompleteSolution)value).Solution;
            }
        }

        /// <summary>
        /// Each call builds a new tooltip for the control and connects its help link to
        /// toolTip_LinkClicked, which opens help topic 5152.
        /// </summary>
        internal void AddToolTipToControl(Control c, string additionalText) {
            string HelpLink = new MultiLanguageString("Text_ToolTipLinkConfiguration", typeof(CultureVariant.Resources)).ToString();
            // This link and the HelpId below must stay on the same number, 5152.
            helpfilename = "oh-hlp:TFTraceV90PN/ " + 5152.ToString();
            ToolTipInfo _toolTipInfo = TooltipResolver.GetToolTip(HelpLink, helpfilename, additionalText);
            _toolTipInfo.AutoConnect(c);
            _toolTipInfo.LinkClicked += toolTip_LinkClicked;
        }

        /// <summary>
        /// sets the undostring with the property name, the old and the new value
        /// </summary>
        /// <param name="property"></param>
        /// <param name="oldvalue"></param>
        /// <param name="newvalue"></param>
        internal void setUndoText(string property, string oldvalue, string newvalue) {
            string logtext = string.Format(new MultiLanguageString("Text_UndoTextBox", typeof(CultureVariant.Resources)).ToString(), property, oldvalue, newvalue);
            DeviceLogic.TraceConfigurationContainer.UndoString = logtext;

        }

        /// <summary>
        /// sets the undo-string for checkbox events 
        /// </summary>
        /// <param name="title">title of the checkbox</param>
        /// <param name="bchecked">true =checkbox is checked,false = unchecked</param>
        internal void setUndoTextCheckBox(string title, bool bchecked) {
            string logtext = "";
            if (bchecked) {
                logtext += string.Format(new MultiLanguageString("Text_UndoCheckBoxOn", typeof(CultureVariant.Resources)).ToString(), title);
            }
            else {
                logtext += string.Format(new MultiLanguageString("Text_UndoCheckBoxOff", typeof(CultureVariant.Resources)).ToString(), title);
            }
            DeviceLogic.TraceConfigurationContainer.UndoString = logtext;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Utility to set the visiblity of the text and the tag label
        /// </summary>
        /// <param name="visible">bool value for the visibility</param>
        private void setvisibilityforTriggerVar(bool visible) {
            this.textBoxTriggerVariable.Visible = visible;
            this.labelTriggerVariable.Visible = visible;
            this.textBoxCurrentParamNr.Visible = visible;
            this.labelTriggerEvent.Visible = visible;
            this.comboBoxTriggerEvent.Visible = visible;
            this.labelPreTrigger.Visible = visible;
            this.numericUpDownPretrigger.Visible = visible;
        }

        /// <summary>
        /// Utility for visibility of control for Acitvity: Bit - True or Bit - False 
        /// </summary>
        /// <param name="value"></param>
        private void setvisibilityforBit(decimal value) {
            this.bitPatternControl.Visible = false;
            this.labelSingleThreshold.Visible = true;
            this.textBoxSingleThreshold.Visible = true;
            this.textBoxSingleThreshold.Value = value;
            // This write is not guarded by m_bIsRefreshing, so every InitValues run for a bit
            // event stores the fixed value.
            this.DeviceLogic.TraceConfigurationContainer.SingleThreshold = value;
            this.textBoxSingleThreshold.ReadOnly = true;
            this.labelUpperThreshold.Visible = false;
            this.textBoxUpperThreshold.Visible = false;
            this.labelLowerThreshold.Visible = false;
            this.textBoxLowerThreshold.Visible = false;
        }

        /// <summary>
        /// Utility to set the visibility of the control 'threshold'
        /// </summary>
        private void setvisibilityforSingleThreshold() {
            this.bitPatternControl.Visible = false;
            this.labelSingleThreshold.Visible = true;
            this.textBoxSingleThreshold.Visible = true;
            this.textBoxSingleThreshold.ReadOnly = false;
            this.labelUpperThreshold.Visible = false;
            this.textBoxUpperThreshold.Visible = false;
            this.labelLowerThreshold.Visible = false;
            this.textBoxLowerThreshold.Visible = false;
        }

        /// <summary>
        /// Utility to set the visibility of the controls 'lower/upper' threshold'
        /// </summary>
        private void setvisibilityforUpperLowerThreshold() {
            this.bitPatternControl.Visible = false;
            this.labelSingleThreshold.Visible = false;
            this.textBoxSingleThreshold.Visible = false;
            this.labelUpperThreshold.Visible = true;
            this.textBoxUpperThreshold.Visible = true;
            this.labelLowerThreshold.Visible = true;
            this.textBoxLowerThreshold.Visible = true;
        }

        /// <summary>
        /// Utility to set the visibility of the control 'bitPaternControl'
        /// </summary>
        private void setvisibilityforBitPattern() {
            this.labelSingleThreshold.Visible = false;
            this.textBoxSingleThreshold.Visible = false;
            this.labelUpperThreshold.Visible = false;
            this.textBoxUpperThreshold.Visible = false;
            this.labelLowerThreshold.Visible = false;
            this.textBoxLowerThreshold.Visible = false;
            this.bitPatternControl.Visible = true;
            this.bitPatternControl.UpdateButtons();
        }

        /// <summary>
        /// Seet the visibility the controls to false
        /// </summary>
        private void setvisibilityforNone() {
            this.labelSingleThreshold.Visible = false;
            this.textBoxSingleThreshold.Visible = false;
            this.labelUpperThreshold.Visible = false;
            this.textBoxUpperThreshold.Visible = false;
            this.labelLowerThreshold.Visible = false;
            this.textBoxLowerThreshold.Visible = false;
            this.bitPatternControl.Visible = false;
        }

        /// <summary>
        /// Each reference to TriggerSymbol below runs the lookup again. When no symbol resolves,
        /// only the parameter number box is cleared; the variable name, units and thresholds keep
        /// their previous contents.
        /// </summary>
        private void setValuesforTriggerSymbol() {
            if (this.TriggerSymbol == null) {
                textBoxCurrentParamNr.Text = string.Empty;
                return;
            }
            else {
                textBoxCurrentParamNr.Text = TriggerSymbol.DisplayNameNumeric;
                textBoxTriggerVariable.Text = TriggerSymbol.DisplayName;
            }

            SymbolDescription sd = TriggerSymbol.SymbolDescription;
            // The unit text is shown only when the symbol has a non-empty unit, and all three
            // threshold boxes are set the same way.
            if (!string.IsNullOrEmpty(sd.Unit)) {
                this.textBoxLowerThreshold.UnitText = (MultiLanguageString)sd.Unit;
                this.textBoxSingleThreshold.UnitText = (MultiLanguageString)sd.Unit;
                this.textBoxUpperThreshold.UnitText = (MultiLanguageString)sd.Unit;
                this.textBoxUpperThreshold.ShowUnitText = true;
                this.textBoxSingleThreshold.ShowUnitText = true;
                this.textBoxLowerThreshold.ShowUnitText = true;
            }
            else {
                //hideunits if unit array is empty
                this.textBoxUpperThreshold.ShowUnitText = false;
                this.textBoxSingleThreshold.ShowUnitText = false;
                this.textBoxLowerThreshold.ShowUnitText = false;
            }

            // The threshold boxes get the symbol's number of decimal places, so a value typed with
            // more digits is shown with that precision.
            this.textBoxUpperThreshold.DecimalPlaces = (int)sd.DigitsAfterDot;
            this.textBoxSingleThreshold.DecimalPlaces = (int)sd.DigitsAfterDot;
            this.textBoxLowerThreshold.DecimalPlaces = (int)sd.DigitsAfterDot;

            // All three thresholds are loaded from the container whatever the event, so switching
            // events keeps each one's last stored value.
            this.textBoxSingleThreshold.Value = DeviceLogic.TraceConfigurationContainer.SingleThreshold;
            this.textBoxUpperThreshold.Value = DeviceLogic.TraceConfigurationContainer.UpperThreshold;
            this.textBoxLowerThreshold.Value = DeviceLogic.TraceConfigurationContainer.LowerThreshold;
        }

        /// <summary>
        /// sets the combobox depending on the data type of the symbol
        /// </summary>
        /// <param name="s">symbol whose data type selects the event settings</param>
        private void SetEventType(TraceableSymbol s) {

            if (s == null) {
                return;
            }
            // A bit-indexed trigger always gets the BitTrue and BitFalse events, whatever its data
            // type.
            bool isBit = this.TriggerSymbol.TraceableSymbolIdentification.BitIndex > -1;

            List<EventTypeDescription> triggerEventTypes = null;

            // Bit triggers return right after binding the bit list, without looking at the data
            // type.
            if (isBit) {
                triggerEventTypes = m_BitEventTypes;
                this.comboBoxTriggerEvent.DataSource = triggerEventTypes;
                this.comboBoxTriggerEvent.DisplayMember = "Name";
                this.comboBoxTriggerEvent.ValueMember = "Id";
                return;
            }

            // BOOL gets the bit list, NONE and REAL get the real list, and every other case gets
            // the integer list.
            switch (s.SymbolDescription.DataType) {
                case DriveSpecificType.BOOL:
                    triggerEventTypes = m_BitEventTypes;
                    break;
                case DriveSpecificType.BYTE:
                    triggerEventTypes = m_IntegerEventTypes;
                    break;
                case DriveSpecificType.CHAR:
                    triggerEventTypes = m_IntegerEventTypes;
                    break;
                case DriveSpecificType.DINT:
                    triggerEventTypes = m_IntegerEventTypes;
                    break;
                case DriveSpecificType.DWORD:
                    triggerEventTypes = m_IntegerEventTypes;
                    break;
                case DriveSpecificType.INT:
                    triggerEventTypes = m_IntegerEventTypes;
                    break;
                // NONE and REAL use the real list, which has no bit pattern event. Every other
                // type, including STRING, gets the integer list.
                case DriveSpecificType.NONE:
                    triggerEventTypes = m_RealEventTypes;
                    break;
                case DriveSpecificType.REAL:
                    triggerEventTypes = m_RealEventTypes;
                    break;
                case DriveSpecificType.STRING:
                    triggerEventTypes = m_IntegerEventTypes;
                    break;
                case DriveSpecificType.WORD:
                    triggerEventTypes = m_IntegerEventTypes;
                    break;
                default:
                    triggerEventTypes = m_IntegerEventTypes;
                    break;
            }
            // Swapping the data source can raise SelectedValueChanged. InitValues is the only
            // caller, and it has m_bIsRefreshing set, so that event writes nothing.
            this.comboBoxTriggerEvent.DataSource = triggerEventTypes;
            this.comboBoxTriggerEvent.DisplayMember = "Name";
            this.comboBoxTriggerEvent.ValueMember = "Id";

        }

        /// <summary>
        /// Each fixed input gets the shared help link plus its own localized text. The threshold
        /// boxes are left out here because their text depends on the event.
        /// </summary>
        private void AddToolTipsToControls() {
            // add tooltip for CheckBox UseMaxDuration
            AddToolTipToControl(checkBoxUseMaxDuration, new MultiLanguageString("ToolTipText_Recording_SampleMaxDuration_FillBuffer", typeof(CultureVariant.Resources)).ToString());

            // add tooltip for ComboBox Trigger Mode
            AddToolTipToControl(comboBoxTriggerMode, new MultiLanguageString("ToolTipText_Recording_TriggerMode_Value", typeof(CultureVariant.Resources)).ToString());

            // add tooltip for NumericUpDown Duration
            AddToolTipToControl(numericUpDownDuration, new MultiLanguageString("ToolTipText_Recording_TriggerDuration_Value", typeof(CultureVariant.Resources)).ToString());

            // add tooltip for NumericUpDown Pretrigger
            AddToolTipToControl(numericUpDownPretrigger, new MultiLanguageString("ToolTipText_Recording_TriggerPreTrigger_Value", typeof(CultureVariant.Resources)).ToString());

            // add tooltip for NumericUpDown Cycle
            AddToolTipToControl(numericUpDownCycle, new MultiLanguageString("ToolTipText_Recording_TriggerCycle_Value", typeof(CultureVariant.Resources)).ToString());

            // add tooltip for TextBox Trigger Variable
            AddToolTipToControl(textBoxTriggerVariable, new MultiLanguageString("ToolTipText_Recording_TriggerTag_Value", typeof(CultureVariant.Resources)).ToString());

            // add tooltip for TextBox CurrentParamNr
            AddToolTipToControl(textBoxCurrentParamNr, new MultiLanguageString("ToolTipText_Recording_TriggerTag_Address", typeof(CultureVariant.Resources)).ToString());

            // add tooltip for Combobox trigger event Type
            AddToolTipToControl(comboBoxTriggerEvent, new MultiLanguageString("ToolTipText_Recording_TriggerEventType_Value", typeof(CultureVariant.Resources)).ToString());
        }

        /// <summary>
        /// Requests for IPropertyContainer go to the configuration container. Every other type, and
        /// a container that does not implement the interface, give null.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType) {
            // Only IPropertyContainer is served; every other service type gets null.
            if (serviceType == typeof(IPropertyContainer)) {
                return this.DeviceLogic.TraceConfigurationContainer as IPropertyContainer;
            }
            return null;
        }
        #endregion Private Methods

        #region Internal Properties

        /// <summary>
        /// The same topic number as in AddToolTipToControl and toolTip_LinkClicked.
        /// </summary>
        internal override int HelpId {
            get {
                return 5152;
            }
        }

        #endregion Internal Properties

        #region Protected Methods

        /// <summary>
        /// Removes the value, selection and device data subscriptions, so that a disposed control
        /// no longer reacts to device data changes.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The Validating and Leave handlers are not unsubscribed here. They live as long
                // as the child controls do.
                this.comboBoxTriggerEvent.SelectedValueChanged -= ComboBoxTriggerEvent_ValueChanged;
                this.comboBoxTriggerMode.SelectedValueChanged -= ComboBoxTriggerMode_ValueChanged;
                this.numericUpDownCycle.ValueChanged -= NumericUpDownCycle_ValueChanged;
                this.numericUpDownDuration.ValueChanged -= NumericUpDownDuration_ValueChanged;
                this.numericUpDownPretrigger.ValueChanged -= NumericUpDownPretrigger_ValueChanged;
                this.textBoxLowerThreshold.Validated -= On_textBoxLowerThreshold_Validated;
                this.textBoxSingleThreshold.Validated -= On_textBoxSingleThreshold_Validated;
                this.textBoxUpperThreshold.Validated -= On_textBoxUpperThreshold_Validated;
                this.checkBoxUseMaxDuration.CheckedChanged -= CheckBoxUseMaxDuration_CheckedChanged;
                ((ITraceDeviceLogic)this.DeviceLogic).DeviceDataChanged -= TriggerUserControl_DeviceDataChanged;
            }
            // The base class disposes the child controls after the handlers are detached.
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        /// <summary>
        /// The labels and the threshold fields sit at design-time coordinates. AdaptPosition later
        /// moves only the lower block.
        /// </summary>
        private void InitializeComponent() {
            checkBoxUseMaxDuration = new CheckBox();
            TriggerDependentUserCtl = new UserControl();
            pictureBox = new PictureBox();
            pictureBoxWarningCycle = new PictureBox();
            labelTriggerMode = new Label();
            labelWarningCycle = new Label();
            labelUpperThreshold = new Label();
            labelSingleThreshold = new Label();
            labelLowerThreshold = new Label();
            labelDuration = new Label();
            labelCycle = new Label();
            labelPreTrigger = new Label();
            labelTriggerVariable = new Label();
            labelTriggerEvent = new Label();
            labelValue = new Label();
            labelTime = new Label();
            textBoxUpperThreshold = new TextBox();
            textBoxSingleThreshold = new TextBox();
            textBoxLowerThreshold = new TextBox();
            textBoxTriggerVariable = new TextBox();
            textBoxCurrentParamNr = new TextBox();
            numericUpDownDuration = new NumericUpDown();
            numericUpDownCycle = new NumericUpDown();
            numericUpDownPretrigger = new NumericUpDown();
            comboBoxTriggerMode = new ComboBox();
            comboBoxTriggerEvent = new ComboBox();
            bitPatternControl = new BitPatternControl(this, IsReadOnly);
            ((System.ComponentModel.ISupportInitialize)numericUpDownDuration).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownCycle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownPretrigger).BeginInit();
            SuspendLayout();
            // 
            // labelTriggerMode
            // 
            this.labelTriggerMode.Location = new Point(3, 0);
            this.labelTriggerMode.Name = "labelTriggerMode";
            this.labelTriggerMode.Size = new Size(218, 18);
            this.labelTriggerMode.TabIndex = 1;
            this.labelTriggerMode.Text = "labelTriggerMode";
            this.labelTriggerMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxTriggerMode
            // 
            this.comboBoxTriggerMode.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.WindowContent;
            this.comboBoxTriggerMode.DisplayContextMenu = true;
            this.comboBoxTriggerMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTriggerMode.Location = new Point(227, 0);
            this.comboBoxTriggerMode.Name = "comboBoxTriggerMode";
            this.comboBoxTriggerMode.Size = new Size(240, 18);
            this.comboBoxTriggerMode.MaxDropDownItems = 4;
            this.comboBoxTriggerMode.MultiLanguageText = null;
            this.comboBoxTriggerMode.PromptText = null;
            this.comboBoxTriggerMode.ShowPromptText = false;
            this.comboBoxTriggerMode.ShowUnitText = false;
            this.comboBoxTriggerMode.UnitText = null;
            this.comboBoxTriggerMode.TabIndex = 2;
            this.comboBoxTriggerMode.TabStop = false;
            this.comboBoxTriggerMode.ReadOnly = IsReadOnly;
            // 
            // labelTriggerVariable
            // 
            this.labelTriggerVariable.Location = new Point(3, 22);
            this.labelTriggerVariable.Name = "labelTag";
            this.labelTriggerVariable.Size = new Size(218, 18);
            this.labelTriggerVariable.TabIndex = 3;
            this.labelTriggerVariable.Text = "labelTag:";
            this.labelTriggerVariable.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxTriggerVariable
            // 
            this.textBoxTriggerVariable.Location = new Point(227, 22);
            this.textBoxTriggerVariable.Name = "TriggerTag";
            this.textBoxTriggerVariable.Size = new Size(240, 18);
            this.textBoxTriggerVariable.TabIndex = 4;
            this.textBoxTriggerVariable.TabStop = false;
            this.textBoxTriggerVariable.ReadOnly = IsReadOnly; //there is no pasting and writing possible
            // 
            // textBoxCurrentParamNr
            // 
            this.textBoxCurrentParamNr.Location = new Point(474, 22);
            this.textBoxCurrentParamNr.Name = "textBoxCurrentParamNr";
            this.textBoxCurrentParamNr.Size = new Size(114, 18);
            this.textBoxCurrentParamNr.ReadOnly = true;
            this.textBoxCurrentParamNr.TabIndex = 5;
            this.textBoxCurrentParamNr.TabStop = false;
            // 
            // labelTriggerEvent
            // 
            this.labelTriggerEvent.Location = new Point(3, 44);
            this.labelTriggerEvent.Name = "labelTag";
            this.labelTriggerEvent.Size = new Size(218, 18);
            this.labelTriggerEvent.TabIndex = 20;
            this.labelTriggerEvent.Text = "labelTag:";
            this.labelTriggerEvent.TextAlign = ContentAlignment.MiddleRight;
            this.labelTriggerEvent.TabIndex = 6;
            // 
            // comboBoxTriggerEvent
            // 
            this.comboBoxTriggerEvent.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.WindowContent;
            this.comboBoxTriggerEvent.DisplayContextMenu = true;
            this.comboBoxTriggerEvent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTriggerEvent.Location = new Point(227, 44);
            this.comboBoxTriggerEvent.Name = "comboBoxTriggerEvent";
            this.comboBoxTriggerEvent.Size = new Size(240, 18);
            this.comboBoxTriggerEvent.MaxDropDownItems = 8;
            this.comboBoxTriggerEvent.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.WindowContent;
            this.comboBoxTriggerEvent.MultiLanguageText = null;
            this.comboBoxTriggerEvent.PromptText = null;
            this.comboBoxTriggerEvent.ShowPromptText = false;
            this.comboBoxTriggerEvent.ShowUnitText = false;
            this.comboBoxTriggerEvent.UnitText = null;
            this.comboBoxTriggerEvent.TabStop = false;
            this.comboBoxTriggerEvent.TabIndex = 7;
            this.comboBoxTriggerEvent.ReadOnly = IsReadOnly;
            // 
            // labelValue
            // 
            this.labelValue.Location = new Point(3, 66);
            this.labelValue.Name = "labelTag";
            this.labelValue.Size = new Size(218, 18);
            this.labelValue.TabIndex = 8;
            this.labelValue.Text = "labelTag:";
            this.labelValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = CultureInvariant.Resources.TagEqBitPattern;
            this.pictureBox.Location = new Point(227, 66);
            this.pictureBox.Name = "pictureBox1";
            this.pictureBox.Size = new Size(247, 119);
            this.pictureBox.TabIndex = 9;
            this.pictureBox.TabStop = false;
            this.pictureBox.Enabled = !IsReadOnly;// grayed if readonly
            // 
            // bitPatternControl
            // 
            this.bitPatternControl.Location = new Point(473, 55);
            this.bitPatternControl.Size = new Size(239, 107);
            this.bitPatternControl.Visible = false;
            this.bitPatternControl.TabStop = false;
            // 
            // labelUpperThreshold
            // 
            this.labelUpperThreshold.Location = new Point(474, 91);
            this.labelUpperThreshold.Name = "labelUpperThreshold";
            this.labelUpperThreshold.Size = new Size(16, 16);
            this.labelUpperThreshold.Text = "labelUpperThreshold";
            this.labelUpperThreshold.TextAlign = ContentAlignment.MiddleRight;
            this.labelUpperThreshold.TabIndex = 11;
            // 
            // textBoxUpperThreshold
            // 
            this.textBoxUpperThreshold.Location = new Point(491, 90);
            this.textBoxUpperThreshold.Name = "textBoxUpperThreshold";
            this.textBoxUpperThreshold.Size = new Size(114, 18);
            this.textBoxUpperThreshold.TabIndex = 12;
            this.textBoxUpperThreshold.TabStop = false;
            this.textBoxUpperThreshold.ReadOnly = IsReadOnly;
            // 
            // labelSingleThreshold
            // 
            this.labelSingleThreshold.Location = new Point(474, 114);
            this.labelSingleThreshold.Name = "labelSingleThreshold";
            this.labelSingleThreshold.Size = new Size(16, 16);
            this.labelSingleThreshold.Text = "textBoxSingleThreshold";
            this.labelSingleThreshold.TextAlign = ContentAlignment.MiddleRight;
            this.labelSingleThreshold.TabIndex = 13;
            // 
            // textBoxSingleThreshold
            // 
            this.textBoxSingleThreshold.Location = new Point(491, 114);
            this.textBoxSingleThreshold.Name = "textBoxSingleThreshold";
            this.textBoxSingleThreshold.Size = new Size(114, 18);
            this.textBoxSingleThreshold.ShowUnitText = true;
            this.textBoxSingleThreshold.TabIndex = 14;
            this.textBoxSingleThreshold.TabStop = false;
            this.textBoxSingleThreshold.ReadOnly = IsReadOnly;
            // 
            // labelLowerThreshold
            // 
            this.labelLowerThreshold.Location = new Point(474, 139);
            this.labelLowerThreshold.Name = "labelLowerThreshold";
            this.labelLowerThreshold.Size = new Size(16, 16);
            this.labelLowerThreshold.TabIndex = 15;
            this.labelLowerThreshold.Text = "labelLowerThreshold:";
            this.labelLowerThreshold.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxLowerThreshold
            // 
            this.textBoxLowerThreshold.Location = new Point(491, 139);
            this.textBoxLowerThreshold.Name = "textBoxLowerThreshold";
            this.textBoxLowerThreshold.Size = new Size(114, 18);
            this.textBoxLowerThreshold.ShowUnitText = true;
            this.textBoxLowerThreshold.TabIndex = 16;
            this.textBoxLowerThreshold.TabStop = false;
            this.textBoxLowerThreshold.ReadOnly = IsReadOnly;
            // 
            // labelTime
            // 
            this.labelTime.Location = new Point(470, 166);
            this.labelTime.Name = "labelTag";
            this.labelTime.Size = new Size(40, 18);
            this.labelTime.TabIndex = 17;
            this.labelTime.Text = "labelTag:";
            this.labelTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCycle
            // 
            this.labelCycle.Location = new Point(3, 185);
            this.labelCycle.Name = "labelCycle";
            this.labelCycle.Size = new Size(218, 18);
            this.labelCycle.TabIndex = 18;
            this.labelCycle.Text = "labelCycle:";
            this.labelCycle.TextAlign = ContentAlignment.MiddleRight;

            // 
            // numericUpDownCycle
            // 
            this.numericUpDownCycle.Location = new Point(227, 185);
            this.numericUpDownCycle.ShowUnitText = true;
            this.numericUpDownCycle.UnitText = null;
            this.numericUpDownCycle.TabStop = false;
            this.numericUpDownCycle.Name = "numericUpDownCycle";
            this.numericUpDownCycle.Size = new Size(114, 18);
            this.numericUpDownCycle.TabIndex = 19;
            this.numericUpDownCycle.ReadOnly = IsReadOnly;
            // 
            // pictureBoxWarningCycle
            // 
            this.pictureBoxWarningCycle.Location = new Point(347, 187);
            this.pictureBoxWarningCycle.Name = "pictureBoxWarningCycle";
            this.pictureBoxWarningCycle.Size = new Size(16, 16);
            this.pictureBoxWarningCycle.TabIndex = 9;
            this.pictureBoxWarningCycle.TabStop = false;
            this.pictureBoxWarningCycle.Enabled = !IsReadOnly;// grayed if readonly
            // 
            // labelWarningCycle
            // 
            this.labelWarningCycle.Location = new Point(364, 187);
            this.labelWarningCycle.Name = "labelWarningCycle";
            this.labelWarningCycle.Size = new Size(600, 18);
            this.labelWarningCycle.TabIndex = 1;
            this.labelWarningCycle.Text = "labelWarningCycle";
            this.labelWarningCycle.TextAlign = ContentAlignment.TopLeft;
            // 
            // labelDuration
            // 
            this.labelDuration.Location = new Point(3, 207);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new Size(218, 18);
            this.labelDuration.TabIndex = 20;
            this.labelDuration.Text = "labelDuration:";
            this.labelDuration.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numericUpDownDuration
            // 
            this.numericUpDownDuration.Location = new Point(227, 207);
            this.numericUpDownDuration.Name = "numericUpDownDuration";
            this.numericUpDownDuration.ShowUnitText = true;
            this.numericUpDownDuration.UnitText = null;
            this.numericUpDownDuration.Size = new Size(114, 18);
            this.numericUpDownDuration.TabIndex = 21;
            this.numericUpDownDuration.MaxLength = 32767;
            this.numericUpDownDuration.ShouldValidateValue = true;
            this.numericUpDownDuration.DecimalPlaces = 0x1;
            this.numericUpDownDuration.TabStop = false;
            this.numericUpDownDuration.Tag = "Duration";
            this.numericUpDownDuration.ReadOnly = IsReadOnly;
            // 
            // checkBoxUseMaxDuration
            // 
            this.checkBoxUseMaxDuration.Location = new Point(347, 206);
            this.checkBoxUseMaxDuration.Name = "checkBoxDuration";
            this.checkBoxUseMaxDuration.Size = new Size(600, 18);
            this.textBoxLowerThreshold.TabIndex = 16;
            this.textBoxLowerThreshold.TabStop = false;
            this.checkBoxUseMaxDuration.Text = "checkBoxDuration";
            this.checkBoxUseMaxDuration.UseVisualStyleBackColor = true;
            this.checkBoxUseMaxDuration.ReadOnly = IsReadOnly;
            this.checkBoxUseMaxDuration.TabStop = false;
            //
            // labelPreTrigger
            //
            this.labelPreTrigger.Location = new Point(3, 229);
            this.labelPreTrigger.Name = "labelPreTrigger";
            this.labelPreTrigger.Size = new Size(218, 18);
            this.labelPreTrigger.Text = "labelPreTrigger";
            this.labelPreTrigger.TextAlign = ContentAlignment.MiddleRight;
            this.labelPreTrigger.TabIndex = 24;
            //
            // numericUpDownPretrigger
            //
            this.numericUpDownPretrigger.Location = new Point(227, 229);
            this.numericUpDownPretrigger.ShowUnitText = true;
            this.numericUpDownPretrigger.UnitText = null;
            this.numericUpDownPretrigger.Name = "numericUpDownPretrigger";
            this.numericUpDownPretrigger.Size = new Size(114, 18);
            this.numericUpDownPretrigger.TabStop = false;
            this.numericUpDownPretrigger.DecimalPlaces = 0x1;
            this.numericUpDownPretrigger.ThousandsSeparator = false;
            this.numericUpDownPretrigger.TabIndex = 25;
            this.numericUpDownPretrigger.ReadOnly = IsReadOnly;
            // 
            // TriggerUserControl
            // 
            this.Controls.Add(this.labelTriggerMode);
            this.Controls.Add(this.labelWarningCycle);
            this.Controls.Add(this.comboBoxTriggerMode);
            this.Controls.Add(this.labelTriggerVariable);
            this.Controls.Add(this.textBoxTriggerVariable);
            this.Controls.Add(this.textBoxCurrentParamNr);
            this.Controls.Add(this.labelTriggerEvent);
            this.Controls.Add(this.comboBoxTriggerEvent);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.pictureBoxWarningCycle);
            this.Controls.Add(this.bitPatternControl);
            this.Controls.Add(this.labelUpperThreshold);
            this.Controls.Add(this.textBoxUpperThreshold);
            this.Controls.Add(this.labelSingleThreshold);
            this.Controls.Add(this.textBoxSingleThreshold);
            this.Controls.Add(this.labelLowerThreshold);
            this.Controls.Add(this.textBoxLowerThreshold);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.labelCycle);
            this.Controls.Add(this.numericUpDownCycle);
            this.Controls.Add(this.labelDuration);
            this.Controls.Add(this.numericUpDownDuration);
            this.Controls.Add(this.checkBoxUseMaxDuration);
            this.Controls.Add(this.labelPreTrigger);
            this.Controls.Add(this.numericUpDownPretrigger);
            this.labelTime.BringToFront();
            this.Name = "TriggerUserControl";
            this.Size = new Size(990, 900);
            ((System.ComponentModel.ISupportInitialize)numericUpDownDuration).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownCycle).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownPretrigger).EndInit();
            ResumeLayout(false);


        }
    }
}
