/*
 * Lets the user pick the drive's motor for symbol 29000 from the power module's motor types, and
 * shows the chosen motor's data in read-only fields. Initialize builds two lists from the same
 * power module: the offline list holds only the module's types, and the online list has two extra
 * entries (ids 65535 and 0) in front. It binds the combo box to the symbol through a single
 * PropertyBinding, and StateChanged later swaps the list and the read-only flag when the online
 * state changes. When the symbol changes, SymbolValueChanged refreshes the fields and, offline,
 * writes the motor-dependent parameters. Before a new selection is taken, the validating handlers
 * list each dependent parameter that would change and ask the user to confirm. In comparison mode
 * a second, offline combo box backed by m_OfflineSymbols is wired in AddOnOffIconicButtons and
 * unwired in RemoveOnOffIconicButtons and Dispose.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Parametrization
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Dpi;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
    using Siemens.Automation.CommonServices;

    /// <summary>
    /// (parameter 29000) Select the motor used
    /// </summary>
    internal class MotorSelectionCtl : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// Symbol set looked up by name "AcfCyvetraV90" whenever a compare icon control exists. It
        /// stays null until AddOnOffIconicButtons or RemoveOnOffIconicButtons runs, and the offline
        /// comparison handlers read and write through it.
        /// </summary>
        ISymbols m_OfflineSymbols;
        /// <summary>
        /// Cache behind OfflineMotorID; filled on first read and never reset.
        /// </summary>
        SymbolProvider.Symbol m_OfflineMotorID;
        /// <summary>
        /// Motor types of the current power module exactly as the module lists them; used for the
        /// offline combo box and the offline comparison control.
        /// </summary>
        private List<MotorType> offlineMotorTypes;
        /// <summary>
        /// Same motor types as the offline list, with the 65535 and 0 entries inserted in front;
        /// used as the data source while online.
        /// </summary>
        private List<MotorType> onlineMotorTypes;
        bool m_bIsReadOnly;
        private Siemens.Automation.UI.Controls.Label LabelMotorID;
        private Siemens.Automation.UI.Controls.ComboBox EditMotorID;
        private Siemens.Automation.UI.Controls.Label labelVoltage;
        private Siemens.Automation.UI.Controls.Label labelRpm;
        private Siemens.Automation.UI.Controls.Label labelCurrent;
        private Siemens.Automation.UI.Controls.Label labelTorque;
        private Siemens.Automation.UI.Controls.Label labelPower;
        private Siemens.Automation.UI.Controls.Label labelBrake;
        private Siemens.Automation.UI.Controls.Label labelEncoder;
        private Siemens.Automation.UI.Controls.TextBox textBoxPower;
        private Siemens.Automation.UI.Controls.TextBox textBoxTorque;
        private Siemens.Automation.UI.Controls.TextBox textBoxCurrent;
        private Siemens.Automation.UI.Controls.TextBox textBoxRpm;
        private Siemens.Automation.UI.Controls.TextBox textBoxVoltage;
        private Siemens.Automation.UI.Controls.TextBox textBoxBrake;
        private Siemens.Automation.UI.Controls.TextBox textBoxEncoder;
        private Siemens.Automation.UI.Controls.Label LabelMotorNotice;
        private Siemens.Automation.UI.Controls.PictureBox pictureBoxMotorNotice;
        private Siemens.Automation.UI.Controls.TextBox textBoxMotorIDdisplay;
        private Siemens.Automation.UI.Controls.Label labelMotorIDdisplay;

        internal bool IsReadOnly
        {
            get { return m_bIsReadOnly; }
        }

        internal override int HelpId
        {
            get { return 160004; }
        }

        /// <summary>
        /// Fetches symbol (2, 29000) from m_OfflineSymbols on first access and keeps it. It
        /// therefore needs m_OfflineSymbols to be set first. Because of the cache, a later
        /// reassignment of m_OfflineSymbols does not change the symbol returned.
        /// </summary>
        private SymbolProvider.Symbol OfflineMotorID
        {
           get
           {
                if (this.m_OfflineMotorID == null)
                {
                    this.m_OfflineMotorID = this.m_OfflineSymbols.getSymbol(2, 29000);
                }
                return this.m_OfflineMotorID;
            }
        }

        #region Constructors

        /// <summary>
        /// Factory constructor. DPI scaling is applied before InitializeComponent, so the designer
        /// sizes and positions set there are created under the scaled settings.
        /// </summary>
        internal MotorSelectionCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Suspend layout to avoid a lot of updates while dpi values are adapted.
            this.SuspendLayout();

            // Adapt the control online to variable resolution setting.
            DpiWrapper.ApplyDpiScaling(this);

            InitializeComponent();

            // Load and show translated texts
            BaseInit();

            this.ResumeLayout();
        }

        /// <summary>
        /// constructor only for preview application
        /// </summary>
        internal MotorSelectionCtl()
        {
            // Suspend layout to avoid a lot of updates while dpi values are adapted.
            this.SuspendLayout();

            // The preview constructor scales through the auto-scale dimension and mode instead of
            // DpiWrapper, but otherwise follows the same order as the factory constructor.
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            DpiAwarenessHelper.ApplyAutoScaleMode(this);

            InitializeComponent();

            // Load and show translated texts
            BaseInit();

            this.ResumeLayout();
        }

        #endregion

        #region ICustomControlInitialize

        /// <summary>
        /// Does all of its setup only when parameters is non-null. With null parameters it only
        /// runs StateChanged, which returns early if no bindings exist yet.
        /// </summary>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            this.SuspendLayout();
            if (parameters != null)
            {
                // Runs before the Symbols, PowerModuleTypeId and IsOnline members are read below.
                this.baseInitialize(propertyContainer, parameters);

                // Configurable motors setup
                PowerModule powerModule = Symbols.getSymbolDescriptions().PowerModules[PowerModuleTypeId];
                // Both lists are filled from the same power module, so they differ only by the two
                // entries inserted into the online list.
                this.onlineMotorTypes = new List<MotorType>();
                this.offlineMotorTypes = new List<MotorType>();
                this.onlineMotorTypes.AddRange(powerModule.MotorTypes);
                this.offlineMotorTypes.AddRange(powerModule.MotorTypes);
                // Each insert goes to index 0, so the 65535 entry added next ends up first: the
                // online list reads [65535, 0, module types...].
                this.onlineMotorTypes.Insert(0, new MotorType(0, new MultiLanguageString("Text_Automaticdetect", typeof(Resources.V90Resources)).ToString()));
                this.onlineMotorTypes.Insert(0, new MotorType(65535, new MultiLanguageString("Text_WrongMotorID", typeof(Resources.V90Resources)).ToString()));

                EditMotorID.DropDownStyle = ComboBoxStyle.DropDownList;
                // Only one binding exists; every other method in the class addresses it as
                // PropertyBindings[0].
                this.PropertyBindings = new PropertyBinding[1];
                int intPropertyBindingsIndex = 0;
                SymbolProvider.Symbol motorIDSymbol = Symbols.getSymbol(2, 29000);
                // The data source is picked from IsOnline at this moment only. StateChanged
                // replaces it whenever the state changes.
                this.PropertyBindings[intPropertyBindingsIndex] = PropertyBinding.CreatePropertyBinding(this, motorIDSymbol, LabelMotorID, EditMotorID, IsOnline ? this.onlineMotorTypes : this.offlineMotorTypes, false, true, -1, -1);
                // motorID_Validating receives the binding's external validation, so a user
                // selection can be reverted before it reaches the symbol.
                this.PropertyBindings[intPropertyBindingsIndex].ExternalValidating += this.motorID_Validating;

                // MotorTypes handling when opening the config project if MotorType == unassigned
                if (Convert.ToUInt32(motorIDSymbol.CurrentValue) == 65535 || Convert.ToUInt32(motorIDSymbol.CurrentValue) == 0)
                {
                    // Index 0 is the 65535 entry when the online list is bound, or the module's
                    // first motor type when the offline list is bound.
                    EditMotorID.SelectedIndex = 0;
                }

                // set event for value changed by other control
                motorIDSymbol.ValueChangedEvent += new EventHandler(this.SymbolValueChanged);

                this.AdaptVertical();

                //Adapt Labeltext for Drive-dependent vertical positioning
                string s = new MultiLanguageString("Text_DoubleDot", typeof(Resources.V90Resources)).ToString();
                // The designer placeholder texts are replaced with resource texts followed by the
                // Text_DoubleDot suffix. The notice label gets its text without that suffix.
                LabelMotorID.Text = new MultiLanguageString("Text_MSMotor", typeof(Resources.V90Resources)).ToString() + s;
                labelVoltage.Text = new MultiLanguageString("Text_MSVoltage", typeof(Resources.V90Resources)).ToString() + s;
                labelRpm.Text = new MultiLanguageString("Text_MSRpm", typeof(Resources.V90Resources)).ToString() + s;
                labelCurrent.Text = new MultiLanguageString("Text_MSCurrent", typeof(Resources.V90Resources)).ToString() + s;
                labelTorque.Text = new MultiLanguageString("Text_MSTorque", typeof(Resources.V90Resources)).ToString() + s;
                labelPower.Text = new MultiLanguageString("Text_MSPower", typeof(Resources.V90Resources)).ToString() + s;
                labelBrake.Text = new MultiLanguageString("Text_MSBrake", typeof(Resources.V90Resources)).ToString() + s;
                labelEncoder.Text = new MultiLanguageString("Text_MSEncoder", typeof(Resources.V90Resources)).ToString() + s;
                labelMotorIDdisplay.Text = new MultiLanguageString("Text_MotorIDdisplay", typeof(Resources.V90Resources)).ToString() + s;
                LabelMotorNotice.Text = new MultiLanguageString("Text_MotorSelectionNotice", typeof(Resources.V90Resources)).ToString();

                // The current MotorID can not be part of the list if it does not belong to the current power unit.
                bool blFound = false;
                // Searches whichever list is bound at this moment, converting the symbol value on
                // each pass. If the stored id is not in that list (for example an offline value
                // that belongs to another power module), blFound stays false and the fields are
                // cleared.
                foreach (MotorType motorType in (IList)EditMotorID.DataSource)
                {
                    if (motorType.Id == Convert.ToInt32(this.PropertyBindings[0].Symbol.CurrentValue))
                    {
                        SetMotorDataEditFields(motorType);
                        blFound = true;
                        break;
                    }
                }
                // Motor id not found: clear the motor data fields
                if (!blFound)
                {
                    SetMotorDataEditFields(null);
                }
            }

            // Runs with null sender and arguments so the read-only flag and data source match the
            // current state right after setup.
            this.StateChanged(null, null);
            this.ResumeLayout();
        }

        #endregion

        #region Comparison

        /// <summary>
        /// Remove the OnOffIconicButtons from the form if there assigned to it before.
        /// </summary>
        internal override void RemoveOnOffIconicButtons()
        {
            // Detaches only if a compare control was attached. m_OfflineSymbols is looked up again
            // here before the handlers are removed.
            if (this.PropertyBindings[0].CompareIconControl != null)
            {
                this.m_OfflineSymbols = RightConfigObject.AcfManager.GetAcfByName("AcfCyvetraV90") as ISymbols;
                // Removes the two handlers that AddOnOffIconicButtons attached; this happens
                // before the base call removes the buttons.
                this.PropertyBindings[0].CompareIconControl.OfflineValueChanged -= new EventHandler(this.OfflineSymbolValueChanged);
                this.PropertyBindings[0].CompareIconControl.OfflineValueControl.PropertyBinding.ExternalValidating -= offlinemotorID_Validating;
            }

            // Call base, which will remove the OnOffIconicButtons from the form.
            base.RemoveOnOffIconicButtons();
        }


        /// <summary>
        /// Adds the OnOffIconicButtons from the form
        /// </summary>
        internal override void AddOnOffIconicButtons()
        {
            // Without bindings (Initialize got null parameters) there is nothing to attach the
            // comparison to, so even the base method is skipped.
            if (this.PropertyBindings == null)
            {
                return;
            }

            // Call base
            base.AddOnOffIconicButtons();
            // CompareIconControl is checked only after the base call has run.
            if (this.PropertyBindings[0].CompareIconControl != null)
            {
                this.m_OfflineSymbols = RightConfigObject.AcfManager.GetAcfByName("AcfCyvetraV90") as ISymbols;
                this.PropertyBindings[0].CompareIconControl.OfflineValueChanged += new EventHandler(this.OfflineSymbolValueChanged);
                // The offline comparison control always gets the offline list without the 65535
                // and 0 entries, whatever the current online state.
                this.PropertyBindings[0].CompareIconControl.OfflineValueControl.PropertyBinding.ExternalDataSource = this.offlineMotorTypes;
                this.PropertyBindings[0].CompareIconControl.OfflineValueControl.PropertyBinding.ExternalValidating += this.offlinemotorID_Validating;
            }
        }

        /// <summary>
        /// Motor ID is changed and/or motor type ID is changed
        /// </summary>
        /// <param name="motorId">motor ID</param>
        /// <param name="symbols">symbol provider</param>
        /// <param name="motorTypes">available motor types</param>
        /// <returns>the selected motor type or null</returns>
        private MotorType SetMotorDependentDataSymbolValueChanged(int motorId, ISymbols symbols, IList motorTypes)
        {
            // Linear search by Id that stops at the first match. Only a matching type is written
            // into the given symbol set through Utilities.SetMotorDependentData. With no match
            // nothing is written and null is returned.
            MotorType selectedMotorType = null;
            foreach (MotorType motorType in motorTypes)
            {
                if (motorType.Id == motorId)
                {
                    selectedMotorType = motorType;
                    Utilities.SetMotorDependentData(motorType, symbols);
                    break;
                }
            }

            return selectedMotorType;
        }

        #endregion

        #region Methods - StateChanged
        /// <summary>
        /// Online, the combo box becomes read-only and lists the online entries; offline, it is
        /// editable and lists only the module's types. A disposed control or missing bindings
        /// return without calling the base.
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            if (this.PropertyBindings == null)
            {
                return;
            }

            if (IsOnline)
            {
                this.PropertyBindings[0].UIReadOnly = true;
                this.PropertyBindings[0].ExternalDataSource = this.onlineMotorTypes;
            }
            else
            {
                this.PropertyBindings[0].UIReadOnly = false;
                this.PropertyBindings[0].ExternalDataSource = this.offlineMotorTypes;
            }

            base.StateChanged(sender, e);
        }
        #endregion

        #region Methods - SymbolValueChanged

        /// <summary>
        /// Online, it only updates the display. An id missing from the bound list falls back to the
        /// 65535 entry, which SetMotorDataEditFields treats as empty, so the fields are cleared.
        /// Offline, it also writes the matching motor's dependent data into Symbols.
        /// </summary>
        private void SymbolValueChanged(object sender, EventArgs e)
        {
            if (this.IsOnline)
            {
                bool found = false;
                foreach (MotorType motorType in (IList)EditMotorID.DataSource)
                {
                    if (motorType.Id == Convert.ToInt32(((SymbolProvider.Symbol)sender).CurrentValue))
                    {
                        found = true;
                        SetMotorDataEditFields(motorType);
                        break;
                    }
                }

                if (!found)
                {
                    foreach (MotorType val in (IList)EditMotorID.DataSource)
                    {
                        if (val.Id == 65535)
                        {
                            SetMotorDataEditFields(val);
                            break;
                        }

                    }
                }
            }
            else
            {
                // The sender is cast to a symbol, so this handler may only be attached to symbol
                // ValueChangedEvents.
                MotorType motorType = SetMotorDependentDataSymbolValueChanged(Convert.ToInt32(((SymbolProvider.Symbol)sender).CurrentValue), Symbols, (IList)EditMotorID.DataSource);
                SetMotorDataEditFields(motorType);

                // Update dependent parameters if a motor type was found
                if(motorType != null)
                {
                    // UpdateDoMissingParameters runs only when a matching motor type was found and
                    // its data written; an unknown id leaves parameters untouched.
                    Symbols.UpdateDoMissingParameters();
                }
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// set the editfield with motor ID dependend motor type data
        /// </summary>
        /// <param name="motorType">selected motor type or null</param>
        private void SetMotorDataEditFields(MotorType motorType)
        {
            // Null, id 0 and id 65535 are handled alike: all labels and fields are disabled, unit
            // texts hidden and texts blanked. For example, selecting the 0 entry online shows an
            // empty, greyed-out panel.
            if ((motorType == null) || motorType.Id == 0 || motorType.Id == 65535)
            {
                this.labelVoltage.Enabled = false;
                this.labelRpm.Enabled = false;
                this.labelCurrent.Enabled = false;
                this.labelTorque.Enabled = false;
                this.labelPower.Enabled = false;
                this.labelBrake.Enabled = false;
                this.labelEncoder.Enabled = false;
                this.labelMotorIDdisplay.Enabled = false;

                this.textBoxVoltage.Enabled = false;
                this.textBoxRpm.Enabled = false;
                this.textBoxCurrent.Enabled = false;
                this.textBoxTorque.Enabled = false;
                this.textBoxPower.Enabled = false;
                this.textBoxBrake.Enabled = false;
                this.textBoxEncoder.Enabled = false;
                this.textBoxMotorIDdisplay.Enabled = false;

                this.textBoxVoltage.ShowUnitText = false;
                this.textBoxRpm.ShowUnitText = false;
                this.textBoxCurrent.ShowUnitText = false;
                this.textBoxTorque.ShowUnitText = false;
                this.textBoxPower.ShowUnitText = false;
                this.textBoxBrake.ShowUnitText = false;
                this.textBoxEncoder.ShowUnitText = false;
                this.textBoxMotorIDdisplay.ShowUnitText = false;

                this.textBoxVoltage.Text = null;
                this.textBoxRpm.Text = null;
                this.textBoxCurrent.Text = null;
                this.textBoxTorque.Text = null;
                this.textBoxPower.Text = null;
                this.textBoxBrake.Text = null;
                this.textBoxEncoder.Text = null;
                this.textBoxMotorIDdisplay.Text = null;
            }
            else
            {
                this.labelVoltage.Enabled = true;
                this.labelRpm.Enabled = true;
                this.labelCurrent.Enabled = true;
                this.labelTorque.Enabled = true;
                this.labelPower.Enabled = true;
                this.labelBrake.Enabled = true;
                this.labelEncoder.Enabled = true;
                this.labelMotorIDdisplay.Enabled = true;

                this.textBoxVoltage.Enabled = true;
                this.textBoxRpm.Enabled = true;
                this.textBoxCurrent.Enabled = true;
                this.textBoxTorque.Enabled = true;
                this.textBoxPower.Enabled = true;
                this.textBoxBrake.Enabled = true;
                this.textBoxEncoder.Enabled = true;
                this.textBoxMotorIDdisplay.Enabled = true;

                this.textBoxVoltage.ShowUnitText = true;
                this.textBoxRpm.ShowUnitText = true;
                this.textBoxCurrent.ShowUnitText = true;
                this.textBoxTorque.ShowUnitText = true;
                this.textBoxPower.ShowUnitText = true;
                // Brake and encoder show no unit and get no UnitText. The motor id display turns
                // unit text on, but no UnitText is assigned to it here.
                this.textBoxBrake.ShowUnitText = false;
                this.textBoxEncoder.ShowUnitText = false;
                this.textBoxMotorIDdisplay.ShowUnitText = true;

                this.textBoxVoltage.UnitText = (MultiLanguageString)motorType.VoltageUnit;
                this.textBoxRpm.UnitText = (MultiLanguageString)motorType.SpeedUnit;
                this.textBoxCurrent.UnitText = (MultiLanguageString)motorType.CurrentUnit;
                this.textBoxTorque.UnitText = (MultiLanguageString)motorType.TorqueUnit;
                this.textBoxPower.UnitText = (MultiLanguageString)motorType.PowerUnit;

                this.textBoxVoltage.Text = motorType.Voltage;
                this.textBoxRpm.Text = motorType.Speed;
                this.textBoxCurrent.Text = motorType.Current;
                this.textBoxTorque.Text = motorType.Torque;
                this.textBoxPower.Text = motorType.Power;
                this.textBoxBrake.Text = motorType.Brake;
                this.textBoxEncoder.Text = motorType.Encoder;
                // The display shows MotorID, a property separate from the Id used for matching and
                // selection.
                textBoxMotorIDdisplay.Text = motorType.MotorID.ToString();
            }

        }

        /// <summary>
        /// Widens the brake and encoder fields so their right edge reaches the given width. For
        /// example, with width 700, textBoxBrake at Left 506 and Width 142 ends at 648; the
        /// distance is 52, so its width becomes 194. A negative distance shrinks the field.
        /// </summary>
        protected override void AdaptEditControlWith(Int32 width)
        {
            base.AdaptEditControlWith(width);
            // The base adjustment runs before layout is suspended here.
            this.SuspendLayout();

            if (this.PropertyBindings == null)
            {
                // The early return resumes layout without forcing a layout pass; the normal path
                // ends with ResumeLayout(true).
                this.ResumeLayout(false);
                return;
            }

            if (this.textBoxBrake != null)
            {
                // Calculate distance of text field to the right border of its parent control
                Rectangle textBoxRect = this.textBoxBrake.Bounds;
                Int32 myDistance = width - (textBoxRect.Left + textBoxRect.Width);

                // Adapt text field width according to free width
                this.textBoxBrake.Width = this.textBoxBrake.Width + myDistance;
            }

            if (this.textBoxEncoder != null)
            {
                // Calculate distance of text field to the right border of its parent control
                Rectangle textBoxRect = this.textBoxEncoder.Bounds;
                Int32 myDistance = width - (textBoxRect.Left + textBoxRect.Width);

                // Adapt text field width according to free width
                this.textBoxEncoder.Width = this.textBoxEncoder.Width + myDistance;
            }

            this.ResumeLayout(true);
        }

        /// <summary>
        /// Check if dependent values needs change on motor ID modification
        /// </summary>
        /// <param name="motorId">motor ID</param>
        /// <param name="symbols">symbol provider</param>
        /// <returns>true if changes are acknowledged</returns>
        private bool CheckMotorDependentData(int motorId, ISymbols symbols, IList motorTypes)
        {
            // Finds the selected type by Id. It then collects one formatted line per dependent
            // parameter whose current value differs from the motor's value: p1216 and p1217 only
            // for motors with a brake, then p1083, p1086, p2000, p2003, p1520, p1521 and p29120.
            // Finally it asks the user to confirm. Nothing is written here; a true result lets the
            // selection proceed.
            MotorType currentMotorType = null;
            foreach (MotorType motorType in motorTypes)
            {
                if (motorType.Id == motorId)
                {
                    currentMotorType = motorType;
                    break;
                }
            }

            StringBuilder s = new StringBuilder();
            // The template gets three arguments: parameter name, current value plus unit, and new
            // value plus unit.
            string template = new MultiLanguageString("Text_ChangedependentParameter", typeof(Resources.V90Resources)).ToString();

            SetSymbolValueBasedOnBrakeAvailability(symbols, currentMotorType, s, template);
            // p1083 / p1086 / p2000
            SetSpeedSymbolValue(symbols, currentMotorType, s, template);

            // p2003
            Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol torque = symbols.getSymbol(2, 2003);
            // Values are compared as invariant-culture float strings. For example, a stored 1.27
            // and a MaxTorqueValue of 1.27 both give "1.27", so no line is added for p2003.
            string torqueCurrent = ((float)Symbol.ConvertTo(DriveSpecificType.REAL, torque.CurrentValue)).ToString(CultureInfo.InvariantCulture);
            string torqueNew = ((float)(currentMotorType.MaxTorqueValue * (1.0))).ToString(CultureInfo.InvariantCulture);
            if (torqueCurrent != torqueNew)
            {
                string unit = torque.SymbolDescription.Unit == null ? "" : " " + torque.SymbolDescription.Unit;
                s.Append(string.Format(template.ToString(), torque.SymbolDescription.Name, torqueCurrent + unit, torqueNew + unit));
            }

            // p1520
            torque = symbols.getSymbol(2, 1520);
            string torqueUpperLimitCurrent = ((float)Symbol.ConvertTo(DriveSpecificType.REAL, torque.CurrentValue)).ToString(CultureInfo.InvariantCulture);
            string torqueUpperLimitNew = ((float)(currentMotorType.MaxTorqueValue * (1.0))).ToString(CultureInfo.InvariantCulture);
            if (torqueUpperLimitCurrent != torqueUpperLimitNew)
            {
                string unit = torque.SymbolDescription.Unit == null ? "" : " " + torque.SymbolDescription.Unit;
                s.Append(string.Format(template.ToString(), torque.SymbolDescription.Name, torqueUpperLimitCurrent + unit, torqueUpperLimitNew + unit));
            }

            // p1521
            torque = symbols.getSymbol(2, 1521);
            string torqueLowerLimitCurrent = ((float)Symbol.ConvertTo(DriveSpecificType.REAL, torque.CurrentValue)).ToString(CultureInfo.InvariantCulture);
            // The lower limit p1521 is the negated maximum torque. With MaxTorqueValue 1.27 the
            // expected string is "-1.27", while p2003 and p1520 expect "1.27".
            string torqueLowerLimitNew = ((float)(currentMotorType.MaxTorqueValue * (-1.0))).ToString(CultureInfo.InvariantCulture);
            if (torqueLowerLimitCurrent != torqueLowerLimitNew)
            {
                string unit = torque.SymbolDescription.Unit == null ? "" : " " + torque.SymbolDescription.Unit;
                s.Append(string.Format(template.ToString(), torque.SymbolDescription.Name, torqueLowerLimitCurrent + unit, torqueLowerLimitNew + unit));
            }

            // p29120
            torque = symbols.getSymbol(2, 29120);
            // p29120 is compared against the motor type's kp value using the same float string
            // comparison.
            string kpCurrent = ((float)Symbol.ConvertTo(DriveSpecificType.REAL, torque.CurrentValue)).ToString(CultureInfo.InvariantCulture);
            string kpNew = ((float)(currentMotorType.kp)).ToString(CultureInfo.InvariantCulture);
            if (kpCurrent != kpNew)
            {
                string unit = torque.SymbolDescription.Unit == null ? "" : " " + torque.SymbolDescription.Unit;
                s.Append(string.Format(template.ToString(), torque.SymbolDescription.Name, kpCurrent + unit, kpNew + unit));
            }

            // Returns true without a dialog when no differences were collected.
            return ReturnValueBasedOnConfirmationResultCode(s);
        }

        /// <summary>
        /// Motor speed symbols changes
        /// </summary>
        private static void SetSpeedSymbolValue(ISymbols symbols, MotorType motorType, StringBuilder s, string template)
        {
            // Only appends difference lines; no symbol is written. p1083 expects MaxSpeedValue,
            // p1086 its negation, and p2000 SpeedValue. For example, a MaxSpeedValue of 3000
            // expects "3000" and "-3000".
            Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol spped = symbols.getSymbol(2, 1083);
            string speedMaxCurrent = ((float)Symbol.ConvertTo(DriveSpecificType.REAL, spped.CurrentValue)).ToString(CultureInfo.InvariantCulture);
            string speedMaxNew = ((float)motorType.MaxSpeedValue).ToString(CultureInfo.InvariantCulture);
            if (speedMaxCurrent != speedMaxNew)
            {
                string unit = spped.SymbolDescription.Unit == null ? "" : " " + spped.SymbolDescription.Unit;
                s.Append(string.Format(template.ToString(), spped.SymbolDescription.Name, speedMaxCurrent + unit, speedMaxNew + unit));
            }

            spped = symbols.getSymbol(2, 1086);
            string speedMinCurrent = ((float)Symbol.ConvertTo(DriveSpecificType.REAL, spped.CurrentValue)).ToString(CultureInfo.InvariantCulture);
            string speedMinNew = ((float)(motorType.MaxSpeedValue * (-1.0))).ToString(CultureInfo.InvariantCulture);
            if (speedMinCurrent != speedMinNew)
            {
                string unit = spped.SymbolDescription.Unit == null ? "" : " " + spped.SymbolDescription.Unit;
                s.Append(string.Format(template.ToString(), spped.SymbolDescription.Name, speedMinCurrent + unit, speedMinNew + unit));
            }

            spped = symbols.getSymbol(2, 2000);
            string speedNominalCurrent = ((float)Symbol.ConvertTo(DriveSpecificType.REAL, spped.CurrentValue)).ToString(CultureInfo.InvariantCulture);
            string speedNominalNew = ((float)motorType.SpeedValue).ToString(CultureInfo.InvariantCulture);
            if (speedNominalCurrent != speedNominalNew)
            {
                string unit = spped.SymbolDescription.Unit == null ? "" : " " + spped.SymbolDescription.Unit;
                s.Append(string.Format(template.ToString(), spped.SymbolDescription.Name, speedNominalCurrent + unit, speedNominalNew + unit));
            }
        }

        /// <summary>
        /// Asks the user to confirm the listed parameter changes
        /// </summary>
        /// <param name="s">listed parameter changes</param>
        /// <returns>false if the user cancelled</returns>
        private bool ReturnValueBasedOnConfirmationResultCode(StringBuilder s)
        {
            // An empty list skips the dialog and counts as confirmed.
            if (s.Length != 0)
            {
                FeedbackAdapter feedbackAdapter = new FeedbackAdapter(WorkingContext);
                // All collected lines are passed as one argument into the
                // Text_MotorIDDependentText message.
                Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult result = feedbackAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_MotorCaption", "Text_MotorIDDependentText", new string[] { s.ToString() }, DisplayStrategy.DisplayAsDialog, false);
                // Only Cancel rejects the change; any other dialog result returns true.
                if (result == Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Collects brake time changes if the motor has a brake
        /// </summary>
        private static void SetSymbolValueBasedOnBrakeAvailability(ISymbols symbols, MotorType motorType, StringBuilder s, string template)
        {
            // For motors without a brake, nothing is appended and p1216 and p1217 are left out of
            // the check.
            Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol brake = symbols.getSymbol(2, 1216);
            if (motorType.BrakeAvailable)
            {
                string brakeOpenCurrent = ((float)Symbol.ConvertTo(DriveSpecificType.REAL, brake.CurrentValue)).ToString(CultureInfo.InvariantCulture);
                // p1216 is compared with BrakeOpenTime and p1217 with BrakeCloseTime, each as an
                // invariant float string.
                string brakeOpenNew = ((float)motorType.BrakeOpenTime).ToString(CultureInfo.InvariantCulture);
                if (brakeOpenNew != brakeOpenCurrent)
                {
                    string unit = brake.SymbolDescription.Unit == null ? "" : " " + brake.SymbolDescription.Unit;
                    s.Append(string.Format(template.ToString(), brake.SymbolDescription.Name, brakeOpenCurrent + unit, brakeOpenNew + unit));
                }

                brake = symbols.getSymbol(2, 1217);
                string brakeCloseCurrent = ((float)Symbol.ConvertTo(DriveSpecificType.REAL, brake.CurrentValue)).ToString(CultureInfo.InvariantCulture);
                string brakeCloseNew = ((float)motorType.BrakeCloseTime).ToString(CultureInfo.InvariantCulture);
                if (brakeCloseCurrent != brakeCloseNew)
                {
                    string unit = brake.SymbolDescription.Unit == null ? "" : " " + brake.SymbolDescription.Unit;
                    s.Append(string.Format(template.ToString(), brake.SymbolDescription.Name, brakeCloseCurrent + unit, brakeCloseNew + unit));
                }
            }
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Motor ID is changed and/or motor type ID is changed
        /// </summary>
        private void OfflineSymbolValueChanged(object sender, EventArgs e)
        {
            // Writes the matching motor's dependent data into m_OfflineSymbols, matched against
            // the offline comparison combo box's own list. Unlike SymbolValueChanged, it neither
            // updates the display fields nor calls UpdateDoMissingParameters.
            if (this.PropertyBindings != null)
            {
                this.SetMotorDependentDataSymbolValueChanged(Convert.ToInt32(((SymbolProvider.Symbol)sender).CurrentValue), this.m_OfflineSymbols, (IList)((Siemens.Automation.UI.Controls.ComboBox)this.PropertyBindings[0].CompareIconControl.OfflineValueControl.PropertyBinding.EditControl).DataSource);
            }
        }

        /// <summary>
        /// OffMotorID validating event handling
        /// </summary>
        private void offlinemotorID_Validating(object sender, System.ComponentModel.CancelEventArgs args)
        {
            // Returns without cancelling when the sender is not a combo box, bindings are missing,
            // the selection is 65535 or null, or OfflineMotorID has no value.
            Siemens.Automation.UI.Controls.ComboBox comboBox = sender as Siemens.Automation.UI.Controls.ComboBox;
            if (comboBox == null)
            {
                return;
            }

            if (this.PropertyBindings == null || this.PropertyBindings[0] == null)
            {
                return;
            }

            if (Utilities.EqualValue(65535, comboBox.SelectedValue) || comboBox.SelectedValue == null)
            {
                return;
            }

            if (comboBox.SelectedValue == null || OfflineMotorID.CurrentValue == null)
            {
                return;
            }

            // The symbol value is converted to DINT for the comparison. When the selection equals
            // the stored motor id, no dialog is shown.
            if ((int)comboBox.SelectedValue != (int)SymbolProvider.Symbol.ConvertTo(DriveSpecificType.DINT, OfflineMotorID.CurrentValue))
            {
                // A cancelled confirmation sets args.Cancel, which keeps the offline selection
                // from being accepted.
                if (!this.CheckMotorDependentData((int)comboBox.SelectedValue, this.m_OfflineSymbols, (IList)((Siemens.Automation.UI.Controls.ComboBox)sender).DataSource))
                {
                    args.Cancel = true;
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// MotorID validating event handling
        /// </summary>
        private void motorID_Validating(object sender, EventArgs args)
        {
            // Only a selection made through the opened drop-down is checked; value changes set in
            // code pass through.
            if (!this.EditMotorID.DropDownActivated)
            {
                return;
            }

            if (this.PropertyBindings == null || this.PropertyBindings[0] == null)
            {
                return;
            }

            // Selecting the 65535 entry, or no entry, is accepted without a dialog.
            if (Utilities.EqualValue(65535, EditMotorID.SelectedValue) || EditMotorID.SelectedValue == null)
            {
                return;
            }

            if (EditMotorID.SelectedValue == null && this.PropertyBindings[0].Symbol.CurrentValue == null)
            {
                return;
            }

            if (this.PropertyBindings[0].Symbol.CurrentValue == null)
            {
                return;
            }

            if (EditMotorID.SelectedValue == null)
            {
                return;
            }

            // Only a selection different from the current symbol value is checked against the
            // dependent parameters.
            if ((int)EditMotorID.SelectedValue != (int)SymbolProvider.Symbol.ConvertTo(DriveSpecificType.DINT, this.PropertyBindings[0].Symbol.CurrentValue))
            {
                if (!this.CheckMotorDependentData((int)EditMotorID.SelectedValue, Symbols, (IList)EditMotorID.DataSource))
                {
                    // The argument type offers no Cancel, so a cancelled confirmation is undone by
                    // putting the combo box back to the symbol's current value.
                    this.EditMotorID.SelectedValue = Convert.ToInt32(this.PropertyBindings[0].Symbol.CurrentValue);
                    return;
                }
            }
            return;
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Virtual Dispose method for derived classes.
        /// </summary>
        /// <param name="disposing">
        /// Is true when called from Dispose().
        /// Is false when called from finalizer.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only on explicit disposal; a finalizer call skips straight to
            // the base.
            if (disposing && this.PropertyBindings != null)
            {
                // Remove the ValueChanged event handling
                foreach (PropertyBinding bind in this.PropertyBindings)
                {
                    // Removal works because a new EventHandler for the same method and instance
                    // compares equal to the one added in Initialize.
                    bind.Symbol.ValueChangedEvent -= new EventHandler(SymbolValueChanged);
                }

                // Matches the OfflineValueChanged subscription made in AddOnOffIconicButtons when
                // a compare control exists.
                if (this.PropertyBindings[0].CompareIconControl != null)
                {
                    this.PropertyBindings[0].CompareIconControl.OfflineValueChanged -= new EventHandler(this.OfflineSymbolValueChanged);
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates and places the controls. The texts set here are placeholders that Initialize and
        /// SetMotorDataEditFields replace at runtime; the brake and encoder fields are the two
        /// later widened by AdaptEditControlWith.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MotorSelectionCtl));
            this.LabelMotorID = new Siemens.Automation.UI.Controls.Label();
            this.EditMotorID = new Siemens.Automation.UI.Controls.ComboBox();
            this.LabelMotorNotice = new Siemens.Automation.UI.Controls.Label();
            this.labelVoltage = new Siemens.Automation.UI.Controls.Label();
            this.labelRpm = new Siemens.Automation.UI.Controls.Label();
            this.labelCurrent = new Siemens.Automation.UI.Controls.Label();
            this.labelTorque = new Siemens.Automation.UI.Controls.Label();
            this.labelPower = new Siemens.Automation.UI.Controls.Label();
            this.labelBrake = new Siemens.Automation.UI.Controls.Label();
            this.labelEncoder = new Siemens.Automation.UI.Controls.Label();
            this.textBoxPower = new Siemens.Automation.UI.Controls.TextBox();
            this.textBoxTorque = new Siemens.Automation.UI.Controls.TextBox();
            this.textBoxCurrent = new Siemens.Automation.UI.Controls.TextBox();
            this.textBoxRpm = new Siemens.Automation.UI.Controls.TextBox();
            this.textBoxVoltage = new Siemens.Automation.UI.Controls.TextBox();
            this.textBoxBrake = new Siemens.Automation.UI.Controls.TextBox();
            this.textBoxEncoder = new Siemens.Automation.UI.Controls.TextBox();
            this.pictureBoxMotorNotice = new Siemens.Automation.UI.Controls.PictureBox();
            this.labelMotorIDdisplay = new Siemens.Automation.UI.Controls.Label();
            this.textBoxMotorIDdisplay = new Siemens.Automation.UI.Controls.TextBox();
            ((ISupportInitialize)this.textBoxPower).BeginInit();
            ((ISupportInitialize)this.textBoxTorque).BeginInit();
            ((ISupportInitialize)this.textBoxCurrent).BeginInit();
            ((ISupportInitialize)this.textBoxRpm).BeginInit();
            ((ISupportInitialize)this.textBoxVoltage).BeginInit();
            ((ISupportInitialize)this.textBoxBrake).BeginInit();
            ((ISupportInitialize)this.textBoxEncoder).BeginInit();
            ((ISupportInitialize)this.textBoxMotorIDdisplay).BeginInit();
            this.SuspendLayout();
            //
            // LabelMotorID
            //
            this.LabelMotorID.LabelLines = LabelLine.SingleLine;
            this.LabelMotorID.Location = new Point(3, 0);
            this.LabelMotorID.Name = "LabelMotorID";
            this.LabelMotorID.SchemaType = SchemaType.Default;
            this.LabelMotorID.Size = new Size(71, 18);
            this.LabelMotorID.Style = LabelStyle.Default;
            this.LabelMotorID.TabIndex = 0;
            this.LabelMotorID.Text = "Motor:";
            this.LabelMotorID.TextAlign = ContentAlignment.MiddleRight;
            //
            // EditMotorID
            //
            this.EditMotorID.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.AutoSize;
            this.EditMotorID.DisplayContextMenu = true;
            this.EditMotorID.FormattingEnabled = true;
            this.EditMotorID.ImageList = null;
            this.EditMotorID.ItemHeight = 9;
            this.EditMotorID.Location = new Point(80, 0);
            this.EditMotorID.MaxDropDownItems = 12;
            this.EditMotorID.MouseHover = false;
            this.EditMotorID.MultiLanguageText = null;
            this.EditMotorID.Name = "EditMotorID";
            this.EditMotorID.PromptText = null;
            this.EditMotorID.SeparatorsList = (List<int>)resources.GetObject("EditMotorID.SeparatorsList");
            this.EditMotorID.ShowPromptText = false;
            this.EditMotorID.ShowUnitText = false;
            this.EditMotorID.Size = new Size(363, 18);
            this.EditMotorID.TabIndex = 1;
            this.EditMotorID.UnitText = null;
            //
            // LabelMotorNotice
            //
            this.LabelMotorNotice.LabelLines = LabelLine.SingleLine;
            this.LabelMotorNotice.Location = new Point(60, 167);
            this.LabelMotorNotice.Name = "LabelMotorNotice";
            this.LabelMotorNotice.SchemaType = SchemaType.Default;
            this.LabelMotorNotice.Size = new Size(750, 30);
            this.LabelMotorNotice.Style = LabelStyle.Default;
            this.LabelMotorNotice.TabIndex = 9;
            this.LabelMotorNotice.Visible = true;
            this.LabelMotorNotice.TextAlign = ContentAlignment.TopLeft;
            //
            // pictureBoxMotorNotice
            //
            this.pictureBoxMotorNotice.Location = new Point(35, 167);
            this.pictureBoxMotorNotice.Name = "pictureBoxMotorNotice";
            this.pictureBoxMotorNotice.Size = new Size(16, 18);
            this.pictureBoxMotorNotice.TabIndex = 1;
            this.pictureBoxMotorNotice.Visible = true;
            this.pictureBoxMotorNotice.BackgroundImage = DpiAwarenessHelper.GetIconFromImageResource(new Icon(Icons.ICO_PE_InfoAttention, DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
            //
            // labelVoltage
            //
            this.labelVoltage.LabelLines = LabelLine.SingleLine;
            this.labelVoltage.Location = new Point(34, 52);
            this.labelVoltage.Name = "labelVoltage";
            this.labelVoltage.SchemaType = SchemaType.Default;
            this.labelVoltage.Size = new Size(248, 18);
            this.labelVoltage.Style = LabelStyle.Default;
            this.labelVoltage.TabIndex = 2;
            this.labelVoltage.Text = "Bemessungsspannung:";
            this.labelVoltage.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxVoltage
            //
            this.textBoxVoltage.Location = new Point(288, 52);
            this.textBoxVoltage.Name = "textBoxVoltage";
            this.textBoxVoltage.ReadOnly = true;
            this.textBoxVoltage.ShouldValidateValue = true;
            this.textBoxVoltage.Size = new Size(100, 18);
            this.textBoxVoltage.TabIndex = 3;
            this.textBoxVoltage.TabStop = true;
            this.textBoxVoltage.Text = "400 V";
            //
            // labelEncoder
            //
            this.labelEncoder.LabelLines = LabelLine.SingleLine;
            this.labelEncoder.Location = new Point(428, 30);
            this.labelEncoder.Name = "labelEncoder";
            this.labelEncoder.SchemaType = SchemaType.Default;
            this.labelEncoder.Size = new Size(72, 18);
            this.labelEncoder.Style = LabelStyle.Default;
            this.labelEncoder.TabIndex = 4;
            this.labelEncoder.Text = "Geber:";
            this.labelEncoder.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxEncoder
            //
            this.textBoxEncoder.Location = new Point(506, 30);
            this.textBoxEncoder.Name = "textBoxEncoder";
            this.textBoxEncoder.ReadOnly = true;
            this.textBoxEncoder.ShouldValidateValue = true;
            this.textBoxEncoder.Size = new Size(142, 18);
            this.textBoxEncoder.TabIndex = 5;
            this.textBoxEncoder.TabStop = true;
            this.textBoxEncoder.Text = "Absolutwertgeber 24bit";
            //
            // labelRpm
            //
            this.labelRpm.LabelLines = LabelLine.SingleLine;
            this.labelRpm.Location = new Point(34, 74);
            this.labelRpm.Name = "labelRpm";
            this.labelRpm.SchemaType = SchemaType.Default;
            this.labelRpm.Size = new Size(248, 18);
            this.labelRpm.Style = LabelStyle.Default;
            this.labelRpm.TabIndex = 6;
            this.labelRpm.Text = "Bemessungsdrehzahl:";
            this.labelRpm.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxRpm
            //
            this.textBoxRpm.Location = new Point(288, 74);
            this.textBoxRpm.Name = "textBoxRpm";
            this.textBoxRpm.ReadOnly = true;
            this.textBoxRpm.ShouldValidateValue = true;
            this.textBoxRpm.Size = new Size(100, 18);
            this.textBoxRpm.TabIndex = 7;
            this.textBoxRpm.TabStop = true;
            this.textBoxRpm.Text = "2000 1/min";
            //
            // labelBrake
            //
            this.labelBrake.LabelLines = LabelLine.SingleLine;
            this.labelBrake.Location = new Point(428, 52);
            this.labelBrake.Name = "labelBrake";
            this.labelBrake.SchemaType = SchemaType.Default;
            this.labelBrake.Size = new Size(72, 18);
            this.labelBrake.Style = LabelStyle.Default;
            this.labelBrake.TabIndex = 8;
            this.labelBrake.Text = "Bremse:";
            this.labelBrake.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxBrake
            //
            this.textBoxBrake.Location = new Point(506, 52);
            this.textBoxBrake.Name = "textBoxBrake";
            this.textBoxBrake.ReadOnly = true;
            this.textBoxBrake.ShouldValidateValue = true;
            this.textBoxBrake.Size = new Size(142, 18);
            this.textBoxBrake.TabIndex = 9;
            this.textBoxBrake.TabStop = true;
            this.textBoxBrake.Text = "nicht vorhanden";
            //
            // labelCurrent
            //
            this.labelCurrent.LabelLines = LabelLine.SingleLine;
            this.labelCurrent.Location = new Point(34, 96);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.SchemaType = SchemaType.Default;
            this.labelCurrent.Size = new Size(248, 18);
            this.labelCurrent.Style = LabelStyle.Default;
            this.labelCurrent.TabIndex = 10;
            this.labelCurrent.Text = "Bemessungsstrom:";
            this.labelCurrent.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxCurrent
            //
            this.textBoxCurrent.Location = new Point(288, 96);
            this.textBoxCurrent.Name = "textBoxCurrent";
            this.textBoxCurrent.ReadOnly = true;
            this.textBoxCurrent.ShouldValidateValue = true;
            this.textBoxCurrent.Size = new Size(100, 18);
            this.textBoxCurrent.TabIndex = 11;
            this.textBoxCurrent.TabStop = true;
            this.textBoxCurrent.Text = "2,5 Arms";
            //
            // labelTorque
            //
            this.labelTorque.LabelLines = LabelLine.SingleLine;
            this.labelTorque.Location = new Point(34, 118);
            this.labelTorque.Name = "labelTorque";
            this.labelTorque.SchemaType = SchemaType.Default;
            this.labelTorque.Size = new Size(248, 18);
            this.labelTorque.Style = LabelStyle.Default;
            this.labelTorque.TabIndex = 12;
            this.labelTorque.Text = "Bemessungsdrehmoment:";
            this.labelTorque.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxTorque
            //
            this.textBoxTorque.Location = new Point(288, 118);
            this.textBoxTorque.Name = "textBoxTorque";
            this.textBoxTorque.ReadOnly = true;
            this.textBoxTorque.ShouldValidateValue = true;
            this.textBoxTorque.Size = new Size(100, 18);
            this.textBoxTorque.TabIndex = 13;
            this.textBoxTorque.TabStop = true;
            this.textBoxTorque.Text = "3,85ms";
            //
            // labelPower
            //
            this.labelPower.LabelLines = LabelLine.SingleLine;
            this.labelPower.Location = new Point(34, 140);
            this.labelPower.Name = "labelPower";
            this.labelPower.SchemaType = SchemaType.Default;
            this.labelPower.Size = new Size(248, 18);
            this.labelPower.Style = LabelStyle.Default;
            this.labelPower.TabIndex = 14;
            this.labelPower.Text = "Bemessungsleistung";
            this.labelPower.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxPower
            //
            this.textBoxPower.Location = new Point(288, 140);
            this.textBoxPower.Name = "textBoxPower";
            this.textBoxPower.ReadOnly = true;
            this.textBoxPower.ShouldValidateValue = true;
            this.textBoxPower.Size = new Size(100, 18);
            this.textBoxPower.TabIndex = 15;
            this.textBoxPower.TabStop = true;
            this.textBoxPower.Text = "0,75 kW";
            //
            // labelMotorIDdisplay
            //
            this.labelMotorIDdisplay.LabelLines = LabelLine.SingleLine;
            this.labelMotorIDdisplay.Location = new Point(34, 30);
            this.labelMotorIDdisplay.Name = "labelMotorIDdisplay";
            this.labelMotorIDdisplay.SchemaType = SchemaType.Default;
            this.labelMotorIDdisplay.Size = new Size(248, 18);
            this.labelMotorIDdisplay.Style = LabelStyle.Default;
            this.labelMotorIDdisplay.TabIndex = 14;
            this.labelMotorIDdisplay.Text = "Motor ID:";
            this.labelMotorIDdisplay.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxMotorIDdisplay
            //
            this.textBoxMotorIDdisplay.Location = new Point(288, 30);
            this.textBoxMotorIDdisplay.Name = "textBoxMotorIDdisplay";
            this.textBoxMotorIDdisplay.ReadOnly = true;
            this.textBoxMotorIDdisplay.ShouldValidateValue = true;
            this.textBoxMotorIDdisplay.Size = new Size(100, 18);
            this.textBoxMotorIDdisplay.TabIndex = 15;
            this.textBoxMotorIDdisplay.TabStop = true;
            this.textBoxMotorIDdisplay.Text = "0,75 kW";
            //
            // MotorSelectionCtl
            //
            this.Controls.Add(this.textBoxBrake);
            this.Controls.Add(this.textBoxEncoder);
            this.Controls.Add(this.textBoxPower);
            this.Controls.Add(this.textBoxTorque);
            this.Controls.Add(this.textBoxCurrent);
            this.Controls.Add(this.textBoxRpm);
            this.Controls.Add(this.textBoxVoltage);
            this.Controls.Add(this.labelBrake);
            this.Controls.Add(this.labelEncoder);
            this.Controls.Add(this.labelPower);
            this.Controls.Add(this.labelTorque);
            this.Controls.Add(this.labelCurrent);
            this.Controls.Add(this.labelRpm);
            this.Controls.Add(this.labelVoltage);
            this.Controls.Add(this.EditMotorID);
            this.Controls.Add(this.LabelMotorID);
            this.Controls.Add(this.LabelMotorNotice);
            this.Controls.Add(this.pictureBoxMotorNotice);
            this.Controls.Add(this.labelMotorIDdisplay);
            this.Controls.Add(this.textBoxMotorIDdisplay);
            this.Name = "MotorSelectionCtl";
            this.TabIndex = 0;
            this.Size = new Size(642, 300);
            ((ISupportInitialize)this.textBoxPower).EndInit();
            ((ISupportInitialize)this.textBoxTorque).EndInit();
            ((ISupportInitialize)this.textBoxCurrent).EndInit();
            ((ISupportInitialize)this.textBoxRpm).EndInit();
            ((ISupportInitialize)this.textBoxVoltage).EndInit();
            ((ISupportInitialize)this.textBoxBrake).EndInit();
            ((ISupportInitialize)this.textBoxEncoder).EndInit();
            ((ISupportInitialize)this.textBoxMotorIDdisplay).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
