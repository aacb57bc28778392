/*
 * Shows a drive's encoder parameters as a panel of labelled edit controls bound to MDD properties,
 * and shows only the rows that belong to the encoder type held in p404. InitializeComponent builds
 * every control at top 0. Initialize then binds the fourteen properties, hooks the p404 combo box
 * and runs its handler once. That handler hides every group, then calls the Show method for the
 * current type, which stacks its rows from the top through
 * UpdateParamViewAndReturnVerticalBottomPos. For the hall type, calculateHallValue and
 * setHallLayoutFromValue keep the hall pattern buttons and the p420 hex value in step in both
 * directions, and StateChanged locks the pattern input while online.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.ObjectFrame;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    /// <summary>
    /// Encoder settings panel. It shows only the parameters of the selected p404 encoder type and
    /// keeps the p420 hall value in step with the hall pattern buttons.
    /// </summary>
    internal class Control_Encoder_Handling : MddPropertyBindingManager<ControlEncoderHandlingVars>, ICustomControlInitialize
    {

        /// <summary>
        /// Values of p404. There is no entry for 4, and both 1 and 3 show the incremental encoder
        /// fields.
        /// </summary>
        enum EncoderConfigTypes
        {
            EncoderCfg_NoEnc = 0,
            EncoderCfg_IncEnc = 1,
            /// <summary>
            /// The only type whose branch also reloads the hall pattern buttons from p420.
            /// </summary>
            EncoderCfg_HallEnc = 2,
            EncoderCfg_IncEnc_AB = 3,
            EncoderCfg_IQEnc = 5,
            /// <summary>
            /// Shows the longest list, ten rows from p404 down to p1990.
            /// </summary>
            EncoderCfg_AbsEnc = 6
        }
        /// <summary>
        /// Vertical gap in pixels, added above each visible parameter row.
        /// </summary>
        const int m_SpaceBetweenTwoParams = 6; // Space between two parameters of encoder control
        /// <summary>
        /// Used only for the p404 combo box; the other combo boxes get m_EditBoxValueWidth.
        /// </summary>
        const int m_ComboBoxStdWidth = 500; // Standard width of combo box
        const int m_EditBoxValueWidth = 150; // Standard width of edit box
        /// <summary>
        /// Left edge of every edit control, and also passed to the hall layout's Init.
        /// </summary>
        const int m_ParamLeftAlignPos = 250; // Align for all parameters.

        const int m_ParamLabelWidth = 250; 
        /// <summary>
        /// Its bound value, not its selected index, decides which rows the panel shows.
        /// </summary>
        Siemens.Automation.UI.Controls.ComboBox edit_p404_Encoder_Type_Config;
        Siemens.Automation.UI.Controls.TextBox edit_p408_Encoder_PulsesPerRevolution;
        Siemens.Automation.UI.Controls.TextBox edit_p409_Encoder_CountsPerRevolution;
        Siemens.Automation.UI.Controls.CheckBox edit_p410_Encoder_Inc_CountDirection;
        Siemens.Automation.UI.Controls.CheckBox edit_p1990_EncoderCalibEveryStart;
        Siemens.Automation.UI.Controls.TextBox edit_p431_EncoderCommutationAngleOffset;
        Siemens.Automation.UI.Controls.TextBox edit_p423_Singleturn_Resolution;
        Siemens.Automation.UI.Controls.TextBox edit_p421_Multiturn_Resolution;
        Siemens.Automation.UI.Controls.TextBox edit_p449_EncAbsBitsPosition;
        Siemens.Automation.UI.Controls.ComboBox edit_p429_EncAbsTransmitionCode;
        Siemens.Automation.UI.Controls.ComboBox edit_p427_AbsEncTransmitionFreq;
        Siemens.Automation.UI.Controls.CheckBox edit_p429_EncAbsDiagBitsActive;
        Siemens.Automation.UI.Controls.ComboBox edit_p450_AbsEncCrcPolynom;
        /// <summary>
        /// Hexadecimal and read-only; its value comes from calculateHallValue or from the binding.
        /// </summary>
        Siemens.Automation.UI.Controls.TextBox edit_p420_EncHallValue;

        Siemens.Automation.UI.Controls.Label label_p404_Encoder_Type_Config;
        Siemens.Automation.UI.Controls.Label label_p408_Encoder_PulsesPerRevolution;
        Siemens.Automation.UI.Controls.Label label_p409_Encoder_CountsPerRevolution;
        Siemens.Automation.UI.Controls.Label label_p410_Encoder_Inc_CountDirection;
        Siemens.Automation.UI.Controls.Label label_p1990_EncoderCalibEveryStart;
        Siemens.Automation.UI.Controls.Label label_p431_EncoderCommutationAngleOffset;
        Siemens.Automation.UI.Controls.Label label_p423_Singleturn_Resolution;
        Siemens.Automation.UI.Controls.Label label_p421_Multiturn_Resolution;
        Siemens.Automation.UI.Controls.Label label_p449_EncAbsBitsPosition;
        Siemens.Automation.UI.Controls.Label label_p429_EncAbsTransmitionCode;
        Siemens.Automation.UI.Controls.Label label_p427_AbsEncTransmitionFreq;
        Siemens.Automation.UI.Controls.Label label_p429_EncAbsDiagBitsActive;
        Siemens.Automation.UI.Controls.Label label_p450_AbsEncCrcPolynom;
        Siemens.Automation.UI.Controls.Label label_p420_EncHallValue;
        Siemens.Automation.UI.Controls.Label label_encoderHallLayout;
        /// <summary>
        /// Holds hallValueList, one entry per 4-bit nibble of p420, and receives this control in
        /// its constructor.
        /// </summary>
        EncoderHallLayout encoderHallLayout;
        /// <summary>
        /// Clicking it opens the encoder identification step. It is placed once beside p404 and is
        /// not moved by the layout code.
        /// </summary>
        Siemens.Automation.UI.Controls.StatusIconControl linkToEncoderDetection;
        Siemens.Automation.UI.Controls.Label label_linkToEncoderDetection;



        /// <summary>
        /// Constructor for designer usage
        /// </summary>
        public Control_Encoder_Handling()
        {
            // Builds and places the controls only; nothing is bound and no handlers are attached
            // until Initialize runs.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for creating it with the user control factory.
        /// </summary>
        internal Control_Encoder_Handling(UserControlFactory factory)
            : base(factory)
        {
            // Unlike the designer constructor, this one also runs BaseInit, which is needed for
            // factory-created instances.
            InitializeComponent();
            BaseInit();
        }

        /// <summary>
        /// Binding setup for ICustomControlInitialize. It uses the controls created by
        /// InitializeComponent, so it must run after a constructor.
        /// </summary>
        public void Initialize(IPropertyContainer propertyContainer, Siemens.Automation.Basics.NameObjectCollection parameters)
        {
            // Without parameters nothing is bound, and no handlers are attached.
            if (parameters != null)
            {

                // The base must be initialized before AddMddProperty and GetMddPropertyAdapter are
                // used.
                baseInitialize(propertyContainer, parameters);

                // Add all properties to property binding mechanism along with the controls
                AddMddProperty(ControlEncoderHandlingVars.eId_p404_Encoder_Type_Config,               "Id_p404_Encoder_Type_Config",                 label_p404_Encoder_Type_Config               , edit_p404_Encoder_Type_Config               ,true);
                // Each call ties one enum id and its property name to a label and edit pair. The
                // enum id is later used to look up the binding through GetMddPropertyAdapter and
                // PropertyBindingsMDD.
                AddMddProperty(ControlEncoderHandlingVars.eId_p408_Encoder_PulsesPerRevolution,        "Id_p408_Encoder_PulsesPerRevolution",          label_p408_Encoder_PulsesPerRevolution        , edit_p408_Encoder_PulsesPerRevolution       ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p409_Encoder_CountsPerRevolution,        "Id_p409_Encoder_CountsPerRevolution",          label_p409_Encoder_CountsPerRevolution        , edit_p409_Encoder_CountsPerRevolution       ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p410_Encoder_Inc_CountDirection,         "Id_p410_Encoder_Inc_CountDirection",           label_p410_Encoder_Inc_CountDirection         , edit_p410_Encoder_Inc_CountDirection        ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p1990_EncoderCalibEveryStart,            "Id_p1990_EncoderCalibEveryStart",               label_p1990_EncoderCalibEveryStart            , edit_p1990_EncoderCalibEveryStart           ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p431_EncoderCommutationAngleOffset,      "Id_p431_EncoderCommutationAngleOffset",        label_p431_EncoderCommutationAngleOffset      , edit_p431_EncoderCommutationAngleOffset     ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p423_Singleturn_Resolution,              "Id_p423_Singleturn_Resolution",                label_p423_Singleturn_Resolution              , edit_p423_Singleturn_Resolution             ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p421_Multiturn_Resolution,               "Id_p421_Multiturn_Resolution",                 label_p421_Multiturn_Resolution               , edit_p421_Multiturn_Resolution              ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p449_EncAbsBitsPosition,                 "Id_p449_EncAbsBitsPosition",                   label_p449_EncAbsBitsPosition                 , edit_p449_EncAbsBitsPosition                ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p429_EncAbsTransmitionCode,              "Id_p429_EncAbsTransmitionCode",                label_p429_EncAbsTransmitionCode              , edit_p429_EncAbsTransmitionCode             ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p427_AbsEncTransmitionFreq,              "Id_p427_AbsEncTransmitionFreq",                label_p427_AbsEncTransmitionFreq              , edit_p427_AbsEncTransmitionFreq             ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p429_EncAbsDiagBitsActive,               "Id_p429_EncAbsDiagBitsActive",                 label_p429_EncAbsDiagBitsActive               , edit_p429_EncAbsDiagBitsActive              ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p450_AbsEncCrcPolynom,                   "Id_p450_AbsEncCrcPolynom",                     label_p450_AbsEncCrcPolynom                   , edit_p450_AbsEncCrcPolynom                  ,true);
                AddMddProperty(ControlEncoderHandlingVars.eId_p420_EncHallValue,                       "Id_p420_EncHallValue",                         label_p420_EncHallValue                       , edit_p420_EncHallValue                       ,true);

                // Init the mdd properties to read only
                GetPropertyBindingMDDForEdititControl(edit_p409_Encoder_CountsPerRevolution).UIReadOnly = true;
                // p420 is read-only in the binding as well as in the text box, so it changes only
                // when calculateHallValue writes the property.
                GetPropertyBindingMDDForEdititControl(edit_p420_EncHallValue).UIReadOnly = true;
                // Attached before the first manual call below, and detached again in Dispose.
                edit_p404_Encoder_Type_Config.SelectedIndexChanged += new EventHandler(comboBox_p404_Encoder_Type_Config_SelectedIndexChanged);
                // Run the handler once with null arguments so the panel is laid out for the value
                // loaded from the binding before any selection change.
                comboBox_p404_Encoder_Type_Config_SelectedIndexChanged(null, null);
                linkToEncoderDetection.Click += new EventHandler(onLinkClickedEncoderDetection);
            }
        }

        /// <summary>
        /// Runs on every click of the status icon; nothing here checks IsOnline.
        /// </summary>
        private void onLinkClickedEncoderDetection(object sender, EventArgs e)
        {
            // Opens the encoder identification step in the commissioning editor.
            this.NavigateToEditorItem("CommissioningEditor", "HSP311Control_CommissioningIdentEncPoles");
        }

        /// <summary>
        /// Lays out the panel again from the bound p404 value. It ignores sender and e, which lets
        /// Initialize call it with nulls.
        /// </summary>
        private void comboBox_p404_Encoder_Type_Config_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Layout is suspended so that the many Visible and Top changes cause one relayout
            // instead of one for each control.
            base.SuspendLayout();
            // Hide every group first, so that fields shared by several encoder types, such as p404
            // and p409, end up visible only through the branch for the selected type.
            disableAllParams();
            // Reads the bound property rather than the combo box, so the layout follows the model
            // value.
            IPropertyAdapter pa = GetMddPropertyAdapter(ControlEncoderHandlingVars.eId_p404_Encoder_Type_Config);
            // With no adapter, every row stays hidden after disableAllParams.
            if (pa != null)
            {
                // Only the enum values are handled. A value with no case, such as 4, leaves
                // everything hidden, including the type combo box. A fractional value is truncated
                // by the cast.
                switch ((EncoderConfigTypes)Convert.ToDecimal(pa.PropertyValue))
                {
                    // Each Show call starts at top 0, and its returned bottom position is not
                    // used.
                    case EncoderConfigTypes.EncoderCfg_NoEnc:
                        ShowNoEncoderParams(true, 0);
                        break;
                    // Types 1 and 3 fall through to the same four rows.
                    case EncoderConfigTypes.EncoderCfg_IncEnc:
                    case EncoderConfigTypes.EncoderCfg_IncEnc_AB:
                        ShowIncrementalEncoderParams(true, 0);
                        break;
                    case EncoderConfigTypes.EncoderCfg_HallEnc:
                        ShowHallEncoderParams(true, 0);
                        // Runs after the rows are shown and parses the p420 text box, so the
                        // buttons reflect the value currently loaded.
                        setHallLayoutFromValue();
                        break;
                    case EncoderConfigTypes.EncoderCfg_IQEnc:
                        ShowIQEncoderParams(true, 0);
                        break;
                    case EncoderConfigTypes.EncoderCfg_AbsEnc:
                        ShowAbsEncoderParams(true, 0);
                        break;
                }
            }
            // Paired with the SuspendLayout above; every path through the switch reaches it.
            base.ResumeLayout();
        }
        /// <summary>
        /// Lays out one edit and label pair and returns the y position below it. A hidden pair
        /// takes no space. For example, with a top of 0 and a height of 18, the pair is placed at 6
        /// and 24 is returned. A null first control leaves the position unchanged.
        /// </summary>
        private int UpdateParamViewAndReturnVerticalBottomPos(System.Windows.Forms.Control a_FirstCtrl, System.Windows.Forms.Control a_SecondCtrl, bool a_Visible, int a_VerticalTopPos)
        {
            // This method aligns the controls. If a control is not visible it is not occupying screen space
            if (a_FirstCtrl == null)
            {
                // The second control is left untouched in this case too: it is neither shown,
                // hidden nor moved.
                return a_VerticalTopPos;
            }
            // Both controls get the same visibility, so a label never shows without its edit
            // control.
            a_FirstCtrl.Visible = a_Visible;
            if (a_SecondCtrl != null)
            {
                a_SecondCtrl.Visible = a_Visible;
            }
            // Update visible parameters
            if (a_FirstCtrl.Visible == true)
            {
                // The gap goes above the row, so the first row of a group lands at 6 when the
                // group starts from 0.
                a_VerticalTopPos = a_VerticalTopPos + m_SpaceBetweenTwoParams;
                a_FirstCtrl.Top = a_VerticalTopPos;
                if (a_SecondCtrl != null)
                {
                    a_SecondCtrl.Top = a_VerticalTopPos;
                }
                // Only the first control's height moves the position on. The label shares its top,
                // and the label's height is ignored.
                a_VerticalTopPos = a_VerticalTopPos + a_FirstCtrl.Height;

            }
            // Return positions for next control
            return a_VerticalTopPos;
        }
        /// <summary>
        /// Called at the start of every layout pass. Because every row is hidden here, no Top value
        /// changes, and hidden rows keep their old positions until they are shown again.
        /// </summary>
        private void disableAllParams()
        {
            // The return values are ignored because hidden rows take no space.
            ShowIncrementalEncoderParams(false, 0);
            ShowIQEncoderParams(false, 0);
            ShowHallEncoderParams(false, 0);
            ShowAbsEncoderParams(false, 0);
            ShowNoEncoderParams(false, 0);
            // This must come after ShowHallEncoderParams(false), because that call always sets the
            // hall layout visible whatever its argument is.
            encoderHallLayout.Visible = false;
            label_encoderHallLayout.Visible = false;
        }

        /// <summary>
        /// With rows 18 high and a start of 0, p404 lands at 6, p408 at 30, p409 at 54 and p410 at
        /// 78, and 96 is returned.
        /// </summary>
        private int ShowIncrementalEncoderParams(bool a_Visible, int a_VerticalTopPos)
        {
            // Every Show method starts with p404, so the type selector always stays at the top of
            // the panel.
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p404_Encoder_Type_Config, label_p404_Encoder_Type_Config, a_Visible, a_VerticalTopPos);
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p408_Encoder_PulsesPerRevolution, label_p408_Encoder_PulsesPerRevolution, a_Visible, a_VerticalTopPos);
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p409_Encoder_CountsPerRevolution, label_p409_Encoder_CountsPerRevolution, a_Visible, a_VerticalTopPos);
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p410_Encoder_Inc_CountDirection, label_p410_Encoder_Inc_CountDirection, a_Visible, a_VerticalTopPos);
            return a_VerticalTopPos;
        }

        /// <summary>
        /// Shows the same three rows, in the same order, as ShowNoEncoderParams.
        /// </summary>
        private int ShowIQEncoderParams(bool a_Visible, int a_VerticalTopPos)
        {
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p404_Encoder_Type_Config, label_p404_Encoder_Type_Config, a_Visible, a_VerticalTopPos);
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p408_Encoder_PulsesPerRevolution, label_p408_Encoder_PulsesPerRevolution, a_Visible, a_VerticalTopPos);
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p409_Encoder_CountsPerRevolution, label_p409_Encoder_CountsPerRevolution, a_Visible, a_VerticalTopPos);
            return a_VerticalTopPos;
        }

        /// <summary>
        /// With a start of 0 and rows 18 high, p404 ends at 24. The hall layout then reserves its
        /// own height plus 10 before p420, p409 and p431 are stacked below it.
        /// </summary>
        private int ShowHallEncoderParams(bool a_Visible, int a_VerticalTopPos)
        {
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p404_Encoder_Type_Config, label_p404_Encoder_Type_Config, a_Visible, a_VerticalTopPos);

            // This sets the layout visible even when a_Visible is false. disableAllParams relies
            // on hiding it again afterwards.
            encoderHallLayout.Visible = true;
            label_encoderHallLayout.Visible = true;
            // Reserves the hall layout's height plus a 10 pixel gap, without passing through
            // UpdateParamViewAndReturnVerticalBottomPos.
            a_VerticalTopPos = a_VerticalTopPos + encoderHallLayout.Height+10;

            // When a_Visible is false, the reserved offset moves nothing, because the rows below
            // are hidden and keep their positions.
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p420_EncHallValue, label_p420_EncHallValue, a_Visible, a_VerticalTopPos);
            // p409 is shared with the incremental, IQ and no-encoder groups, and it is read-only
            // in the binding.
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p409_Encoder_CountsPerRevolution, label_p409_Encoder_CountsPerRevolution, a_Visible, a_VerticalTopPos);
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p431_EncoderCommutationAngleOffset, label_p431_EncoderCommutationAngleOffset, a_Visible, a_VerticalTopPos);
            return a_VerticalTopPos;
        }

        /// <summary>
        /// Ten rows. If each is 18 high and the group starts at 0, the last row, p1990, lands at
        /// 222 and 240 is returned.
        /// </summary>
        private int ShowAbsEncoderParams(bool a_Visible, int a_VerticalTopPos)
        {
             a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p404_Encoder_Type_Config, label_p404_Encoder_Type_Config, a_Visible, a_VerticalTopPos);
             a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p431_EncoderCommutationAngleOffset, label_p431_EncoderCommutationAngleOffset, a_Visible, a_VerticalTopPos);
             a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p423_Singleturn_Resolution, label_p423_Singleturn_Resolution, a_Visible, a_VerticalTopPos);
             a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p421_Multiturn_Resolution, label_p421_Multiturn_Resolution, a_Visible, a_VerticalTopPos);
             a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p449_EncAbsBitsPosition, label_p449_EncAbsBitsPosition, a_Visible, a_VerticalTopPos);
             a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p429_EncAbsTransmitionCode, label_p429_EncAbsTransmitionCode, a_Visible, a_VerticalTopPos);
             a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p427_AbsEncTransmitionFreq, label_p427_AbsEncTransmitionFreq, a_Visible, a_VerticalTopPos);
             a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p429_EncAbsDiagBitsActive, label_p429_EncAbsDiagBitsActive, a_Visible, a_VerticalTopPos);
             a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p450_AbsEncCrcPolynom, label_p450_AbsEncCrcPolynom, a_Visible, a_VerticalTopPos);
             // p1990 appears only in this group, so the calibration-on-every-start option is shown
             // only for the absolute type.
             a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p1990_EncoderCalibEveryStart, label_p1990_EncoderCalibEveryStart, a_Visible, a_VerticalTopPos);
            return a_VerticalTopPos;
        }

        /// <summary>
        /// The p404 selector still shows for type 0, so the user can pick another type.
        /// </summary>
        private int ShowNoEncoderParams(bool a_Visible, int a_VerticalTopPos)
        {
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p404_Encoder_Type_Config, label_p404_Encoder_Type_Config, a_Visible, a_VerticalTopPos);
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p408_Encoder_PulsesPerRevolution, label_p408_Encoder_PulsesPerRevolution, a_Visible, a_VerticalTopPos);
            a_VerticalTopPos = UpdateParamViewAndReturnVerticalBottomPos(edit_p409_Encoder_CountsPerRevolution, label_p409_Encoder_CountsPerRevolution, a_Visible, a_VerticalTopPos);
            return a_VerticalTopPos;
        }

        /// <summary>
        /// Builds the p420 hall value from the clicked hall pattern. It is public so the hall
        /// layout can call back into this control.
        /// </summary>
        public void calculateHallValue()
        {
            // Packs the pattern with entry i in the nibble at bits 4*i. For example, the list {1,
            // 3, 2} gives 0x231. Each entry is assumed to fit in 4 bits; a larger entry would
            // overlap the next nibble.
            int hallByte = 0;
            // An empty list leaves hallByte at 0.
            for (int i = 0; i < encoderHallLayout.hallValueList.Count; i++)
            {
                hallByte |= encoderHallLayout.hallValueList[i] << (i * 4);
            }
            // Writing the text box as well keeps setHallLayoutFromValue, which parses this text,
            // in step with the property.
            edit_p420_EncHallValue.Value = hallByte;  // Update edit box visually
            // Write the value into the edit box and into the bound MDD property as well, because
            // the edit box is read-only and is never edited directly.
            PropertyBindingsMDD[Convert.ToInt32(ControlEncoderHandlingVars.eId_p420_EncHallValue)].PropAdapt.PropertyValue = hallByte; // Update MDD which is bound to edit box
        }

        /// <summary>
        /// Reverse of calculateHallValue: it loads the hall pattern buttons from the hex value
        /// currently shown in the p420 edit box.
        /// </summary>
        public void setHallLayoutFromValue()
        {
            int hexHallValue;
            // For each entry i, the text is parsed again and masked with 0x7 << i * 4, where *
            // binds before <<, which keeps the low three bits of nibble i. For example, text 231
            // gives 1, 3 and 2. Empty or non-hex text makes int.Parse throw.
            for (int i = 0; i < encoderHallLayout.hallValueList.Count; i++)
            {
                // split hex value into nibbles:
                hexHallValue = (int.Parse(edit_p420_EncHallValue.Text, NumberStyles.HexNumber) & (0x7 << i * 4)) >> i * 4;
                // The list length is set by the hall layout, so hex digits beyond it are ignored.
                encoderHallLayout.hallValueList[i] = hexHallValue;
            }
            // Refresh the buttons only after the whole list is filled, so they show one consistent
            // pattern.
            encoderHallLayout.activateButtonsFromValue();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a handler that was never added, as when Initialize got null parameters,
                // is a no-op for events.
                if (edit_p404_Encoder_Type_Config != null)
                {
                    // Removing a new delegate works because delegates compare equal by target and
                    // method, so this detaches the handler added in Initialize.
                    edit_p404_Encoder_Type_Config.SelectedIndexChanged -= new EventHandler(comboBox_p404_Encoder_Type_Config_SelectedIndexChanged);
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// After the base has handled the state change, this turns hall pattern input off when
        /// IsOnline is true and on otherwise.
        /// </summary>
        protected override void StateChanged(object sender, Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online.StateEventArg e)
        {
            base.StateChanged(sender, e);
            // Hall pattern clicks are blocked while online, so the value cannot be changed from
            // the pattern while connected.
            if (this.IsOnline)
            {
                encoderHallLayout.enableHallInput(false);
            }
            else
            {
                encoderHallLayout.enableHallInput(true);
            }
        }

        /// <summary>
        /// A fixed help id for this panel, used as given.
        /// </summary>
        internal override int HelpId
        {
            get { return 160004; }
        }
        /// <summary>
        /// Creates every control at left 250 and top 0, with a height of 18 for the edit controls,
        /// and adds each one to Controls; the Show methods move the rows later. The link icon's
        /// location is taken from p404's position at this point, top 0, so it stays at the combo
        /// box's initial position.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_Encoder_Handling));

            this.SuspendLayout();
            this.encoderHallLayout = new EncoderHallLayout(this);
            this.encoderHallLayout.Init(m_ParamLeftAlignPos, 30);
            this.edit_p404_Encoder_Type_Config = new Siemens.Automation.UI.Controls.ComboBox();
            this.edit_p408_Encoder_PulsesPerRevolution = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p409_Encoder_CountsPerRevolution = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p410_Encoder_Inc_CountDirection = new Siemens.Automation.UI.Controls.CheckBox();
            this.edit_p1990_EncoderCalibEveryStart = new Siemens.Automation.UI.Controls.CheckBox();
            this.edit_p431_EncoderCommutationAngleOffset = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p423_Singleturn_Resolution = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p421_Multiturn_Resolution = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p449_EncAbsBitsPosition = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p429_EncAbsTransmitionCode = new Siemens.Automation.UI.Controls.ComboBox();
            this.edit_p427_AbsEncTransmitionFreq = new Siemens.Automation.UI.Controls.ComboBox();
            this.edit_p429_EncAbsDiagBitsActive = new Siemens.Automation.UI.Controls.CheckBox();
            this.edit_p450_AbsEncCrcPolynom = new Siemens.Automation.UI.Controls.ComboBox();
            this.edit_p420_EncHallValue = new Siemens.Automation.UI.Controls.TextBox();
            this.label_p404_Encoder_Type_Config = new Siemens.Automation.UI.Controls.Label();
            this.label_p408_Encoder_PulsesPerRevolution = new Siemens.Automation.UI.Controls.Label();
            this.label_p409_Encoder_CountsPerRevolution = new Siemens.Automation.UI.Controls.Label();
            this.label_p410_Encoder_Inc_CountDirection = new Siemens.Automation.UI.Controls.Label();
            this.label_p1990_EncoderCalibEveryStart = new Siemens.Automation.UI.Controls.Label();
            this.label_p431_EncoderCommutationAngleOffset = new Siemens.Automation.UI.Controls.Label();
            this.label_p423_Singleturn_Resolution = new Siemens.Automation.UI.Controls.Label();
            this.label_p421_Multiturn_Resolution = new Siemens.Automation.UI.Controls.Label();
            this.label_p449_EncAbsBitsPosition = new Siemens.Automation.UI.Controls.Label();
            this.label_p429_EncAbsTransmitionCode = new Siemens.Automation.UI.Controls.Label();
            this.label_p427_AbsEncTransmitionFreq = new Siemens.Automation.UI.Controls.Label();
            this.label_p429_EncAbsDiagBitsActive = new Siemens.Automation.UI.Controls.Label();
            this.label_p450_AbsEncCrcPolynom = new Siemens.Automation.UI.Controls.Label();
            this.label_p420_EncHallValue = new Siemens.Automation.UI.Controls.Label();
            this.label_encoderHallLayout = new Siemens.Automation.UI.Controls.Label();
            this.linkToEncoderDetection = new Siemens.Automation.UI.Controls.StatusIconControl();
            this.label_linkToEncoderDetection = new Siemens.Automation.UI.Controls.Label();

            // 
            // edit_p404_Encoder_Type_Config
            // 
            UserControlBase.InitializeComboBox(edit_p404_Encoder_Type_Config, m_ParamLeftAlignPos, 0, m_ComboBoxStdWidth,18);

            // 
            // label_p404_Encoder_Type_Config
            // 
            UserControlBase.InitializeAnchorLabel(label_p404_Encoder_Type_Config, edit_p404_Encoder_Type_Config, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p408_Encoder_PulsesPerRevolution
            // 
            UserControlBase.InitializeTextBox(edit_p408_Encoder_PulsesPerRevolution, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p408_Encoder_PulsesPerRevolution
            // 
            UserControlBase.InitializeAnchorLabel(label_p408_Encoder_PulsesPerRevolution, edit_p408_Encoder_PulsesPerRevolution, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p409_Encoder_CountsPerRevolution
            // 
            UserControlBase.InitializeTextBox(edit_p409_Encoder_CountsPerRevolution, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p409_Encoder_CountsPerRevolution
            // 
            UserControlBase.InitializeAnchorLabel(label_p409_Encoder_CountsPerRevolution, edit_p409_Encoder_CountsPerRevolution, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p410_Encoder_Inc_CountDirection
            // 
            UserControlBase.InitializeCheckBox(edit_p410_Encoder_Inc_CountDirection, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p410_Encoder_Inc_CountDirection
            // 
            UserControlBase.InitializeAnchorLabel(label_p410_Encoder_Inc_CountDirection, edit_p410_Encoder_Inc_CountDirection, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p1990_EncoderCalibEveryStart
            // 
            UserControlBase.InitializeCheckBox(edit_p1990_EncoderCalibEveryStart, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p1990_EncoderCalibEveryStart
            // 
            UserControlBase.InitializeAnchorLabel(label_p1990_EncoderCalibEveryStart, edit_p1990_EncoderCalibEveryStart, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p431_EncoderCommutationAngleOffset
            // 
            UserControlBase.InitializeTextBox(edit_p431_EncoderCommutationAngleOffset, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p431_EncoderCommutationAngleOffset
            // 
            UserControlBase.InitializeAnchorLabel(label_p431_EncoderCommutationAngleOffset, edit_p431_EncoderCommutationAngleOffset, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p423_Singleturn_Resolution
            // 
            UserControlBase.InitializeTextBox(edit_p423_Singleturn_Resolution, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p423_Singleturn_Resolution
            // 
            UserControlBase.InitializeAnchorLabel(label_p423_Singleturn_Resolution, edit_p423_Singleturn_Resolution, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p421_Multiturn_Resolution
            // 
            UserControlBase.InitializeTextBox(edit_p421_Multiturn_Resolution, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p421_Multiturn_Resolution
            // 
            UserControlBase.InitializeAnchorLabel(label_p421_Multiturn_Resolution, edit_p421_Multiturn_Resolution, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p449_EncAbsBitsPosition
            // 
            UserControlBase.InitializeTextBox(edit_p449_EncAbsBitsPosition, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p449_EncAbsBitsPosition
            // 
            UserControlBase.InitializeAnchorLabel(label_p449_EncAbsBitsPosition, edit_p449_EncAbsBitsPosition, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p429_EncAbsTransmitionCode
            // 
            UserControlBase.InitializeComboBox(edit_p429_EncAbsTransmitionCode, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p429_EncAbsTransmitionCode
            // 
            UserControlBase.InitializeAnchorLabel(label_p429_EncAbsTransmitionCode, edit_p429_EncAbsTransmitionCode, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p427_AbsEncTransmitionFreq
            // 
            UserControlBase.InitializeComboBox(edit_p427_AbsEncTransmitionFreq, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p427_AbsEncTransmitionFreq
            // 
            UserControlBase.InitializeAnchorLabel(label_p427_AbsEncTransmitionFreq, edit_p427_AbsEncTransmitionFreq, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p429_EncAbsDiagBitsActive
            // 
            UserControlBase.InitializeCheckBox(edit_p429_EncAbsDiagBitsActive, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p429_EncAbsDiagBitsActive
            // 
            UserControlBase.InitializeAnchorLabel(label_p429_EncAbsDiagBitsActive, edit_p429_EncAbsDiagBitsActive, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p450_AbsEncCrcPolynom
            // 
            UserControlBase.InitializeComboBox(edit_p450_AbsEncCrcPolynom, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p450_AbsEncCrcPolynom
            // 
            UserControlBase.InitializeAnchorLabel(label_p450_AbsEncCrcPolynom, edit_p450_AbsEncCrcPolynom, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);

            // 
            // edit_p420_EncHallValue
            // 
            UserControlBase.InitializeTextBox(edit_p420_EncHallValue, m_ParamLeftAlignPos, 0, m_EditBoxValueWidth,18);

            // 
            // label_p420_EncHallValue
            // 
            UserControlBase.InitializeAnchorLabel(label_p420_EncHallValue, edit_p420_EncHallValue, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos, 16, 2);
            edit_p420_EncHallValue.Hexadecimal = true;
            edit_p420_EncHallValue.ReadOnly = true;

            // 
            // label_encoderHallLayout
            // 
            UserControlBase.InitializeAnchorLabel(label_encoderHallLayout, encoderHallLayout, ContentAlignment.MiddleLeft, m_ParamLeftAlignPos,  16, 2);
            label_encoderHallLayout.Text = new Siemens.Automation.Basics.MultiLanguageString("Text_Hall_Pattern_Title", typeof(Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources.GaNResources)) + ":";

            // 
            // linkToEncoderDetection
            // 
            linkToEncoderDetection.Image = new Icon(Siemens.Automation.Basics.Icons.ICO_PE_Goto, 16, 16).ToBitmap();
            linkToEncoderDetection.Location = new System.Drawing.Point(edit_p404_Encoder_Type_Config.Right + 10, edit_p404_Encoder_Type_Config.Top + 5);

            // 
            // label_linkToEncoderDetection
            // 
            UserControlBase.InitializeAnchorLabel(label_linkToEncoderDetection, linkToEncoderDetection, ContentAlignment.MiddleRight, m_EditBoxValueWidth, 16, 2);
            label_linkToEncoderDetection.Text = new Siemens.Automation.Basics.MultiLanguageString("Text_Link_Online_Identification", typeof(Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources.GaNResources)).ToString();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.Controls.Add(this.edit_p404_Encoder_Type_Config);
            this.Controls.Add(this.edit_p408_Encoder_PulsesPerRevolution);
            this.Controls.Add(this.edit_p409_Encoder_CountsPerRevolution);
            this.Controls.Add(this.edit_p410_Encoder_Inc_CountDirection);
            this.Controls.Add(this.edit_p1990_EncoderCalibEveryStart);
            this.Controls.Add(this.edit_p431_EncoderCommutationAngleOffset);
            this.Controls.Add(this.edit_p423_Singleturn_Resolution);
            this.Controls.Add(this.edit_p421_Multiturn_Resolution);
            this.Controls.Add(this.edit_p449_EncAbsBitsPosition);
            this.Controls.Add(this.edit_p429_EncAbsTransmitionCode);
            this.Controls.Add(this.edit_p427_AbsEncTransmitionFreq);
            this.Controls.Add(this.edit_p429_EncAbsDiagBitsActive);
            this.Controls.Add(this.edit_p450_AbsEncCrcPolynom);
            this.Controls.Add(this.edit_p420_EncHallValue);
            this.Controls.Add(this.label_p404_Encoder_Type_Config);
            this.Controls.Add(this.label_p408_Encoder_PulsesPerRevolution);
            this.Controls.Add(this.label_p409_Encoder_CountsPerRevolution);
            this.Controls.Add(this.label_p410_Encoder_Inc_CountDirection);
            this.Controls.Add(this.label_p1990_EncoderCalibEveryStart);
            this.Controls.Add(this.label_p431_EncoderCommutationAngleOffset);
            this.Controls.Add(this.label_p423_Singleturn_Resolution);
            this.Controls.Add(this.label_p421_Multiturn_Resolution);
            this.Controls.Add(this.label_p449_EncAbsBitsPosition);
            this.Controls.Add(this.label_p429_EncAbsTransmitionCode);
            this.Controls.Add(this.label_p427_AbsEncTransmitionFreq);
            this.Controls.Add(this.label_p429_EncAbsDiagBitsActive);
            this.Controls.Add(this.label_p450_AbsEncCrcPolynom);
            this.Controls.Add(this.label_p420_EncHallValue);
            this.Controls.Add(this.label_encoderHallLayout);
            this.Controls.Add(this.linkToEncoderDetection);
            this.Controls.Add(this.label_linkToEncoderDetection);
            this.Controls.Add(this.encoderHallLayout);
            this.ResumeLayout(false);
        }
    }

}
