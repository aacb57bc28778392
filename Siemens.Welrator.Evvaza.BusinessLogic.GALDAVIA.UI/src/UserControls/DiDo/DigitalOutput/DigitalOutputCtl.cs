/*
 * Runs an editor panel for two digital outputs. Each output has a drop-down that picks its signal,
 * a status LED and a toggle button that flips one bit of a shared value. Initialize looks up the
 * symbols and renames or trims the drop-down entries by firmware version. It then binds labels and
 * fields to the symbols, sets the localised label texts and hooks the value-change and click
 * events. Device reads happen only while IsOnline: bits 0 and 1 of symbol (1, 747) drive the LEDs,
 * and bits 0 and 1 of symbol (1, 748) drive the button icons and switch states. A click sets or
 * clears its bit in the (1, 748) symbol and writes it back, and Dispose unhooks the value-change
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using DpiWrapper = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper;



namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.DiDo.DigitalOutput
{
    /// <summary>
    /// Parameter-Configuration-Editor DigitalOutput
    /// </summary>
    internal partial class DigitalOutputCtl: UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// Local variables
        /// </summary>
        private Symbol m_P29330Symbol;
        /// <summary>
        /// This field and the one above hold symbols (2, 29330) and (2, 29331), which back the two
        /// drop-downs; CheckVersiontoAddtheValue rewrites their enum entry names before they are
        /// bound.
        /// </summary>
        private Symbol m_P29331Symbol;

        /// <summary>
        /// Both LED fields are looked up with the same address (1, 747); each binding reads its own
        /// bit through bitIndex 0 or 1, and both get the same value-change handler.
        /// </summary>
        private Symbol m_r0747_0Symbol;
        private Symbol m_r0747_1Symbol;

        /// <summary>
        /// Symbol (1, 748), whose bit 0 is toggled by ButtonDoriverse1 and bit 1 by
        /// ButtonDoriverse2; UpdateLED edits its CurrentValue and writes it back.
        /// </summary>
        private Symbol m_P0748_0Symbol;

        internal override Int32 HelpId { get { return (160014); } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="factory"></param>
        public DigitalOutputCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Layout stays suspended while DPI scaling is applied to the control itself and the
            // designer children are created, so layout runs once at ResumeLayout.
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);

            InitializeComponent();
            BaseInit();

            ResumeLayout();
        }

        #region ICustomControlInitialize members

        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, Siemens.Automation.Basics.NameObjectCollection parameters)
        {
            SuspendLayout();

            // With null parameters no symbols are looked up and no bindings or handlers are
            // created, so the symbol fields stay null; only StateChanged and ResumeLayout below
            // still run.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                m_r0747_0Symbol = Symbols.getSymbol(1, 747);
                m_r0747_1Symbol = Symbols.getSymbol(1, 747);
                m_P0748_0Symbol = Symbols.getSymbol(1, 748);

                m_P29330Symbol = Symbols.getSymbol(2, 29330);
                m_P29331Symbol = Symbols.getSymbol(2, 29331);
                // Runs before the bindings are created, so the enum descriptions are already
                // renamed or trimmed when the two symbols are bound to the drop-downs.
                CheckVersiontoAddtheValue();

                

                var i = 0;
                // Sized for exactly the four bindings below; adding a binding means growing this
                // array, or the indexed write throws IndexOutOfRangeException.
                PropertyBindings = new PropertyBinding[4];

                PropertyBindings[i] = PropertyBinding.CreatePropertyBinding(this, m_P29330Symbol,
                    Labeldigitaloutput_1, EditFieldDigitaloutput_1); i++;
                PropertyBindings[i] = PropertyBinding.CreatePropertyBinding(this, m_P29331Symbol,
                    Labeldigitaloutput_2, EditFieldDigitaloutput_2); i++;
                // bitIndex selects which bit of the shared (1, 747) value each LED binding uses: 0
                // for the first output, 1 for the second.
                PropertyBindings[i] = PropertyBinding.CreatePropertyBinding(true, this, m_r0747_0Symbol,
                    Labeldigitaloutputr0747_1, EditFieldr0747_1, bitIndex: 0); i++;
                PropertyBindings[i] = PropertyBinding.CreatePropertyBinding(true, this, m_r0747_1Symbol,
                    Labeldigitaloutputr0747_2, EditFieldr0747_2, bitIndex: 1); i++;

               
                // The designer set each label's Text to its Name; these lines replace those
                // placeholders with texts looked up by key in V90PNResources.
                Labeldigitaloutput_1.Text = new MultiLanguageString("Text_Labeldigitaloutput11", typeof(V90PNResources)).ToString();
                Labeldigitaloutput_2.Text = new MultiLanguageString("Text_Labeldigitaloutput_2", typeof(V90PNResources)).ToString();
                LabeldigitaloutputNo.Text = new MultiLanguageString("Text_LabeldigitaloutputNo", typeof(V90PNResources)).ToString();
                LabeldigitaloutputCom.Text = new MultiLanguageString("Text_LabeldigitaloutputCom", typeof(V90PNResources)).ToString();
                LabeldigitaloutputNo1.Text = new MultiLanguageString("Text_LabeldigitaloutputNo1", typeof(V90PNResources)).ToString();
                LabeldigitaloutputCom1.Text = new MultiLanguageString("Text_LabeldigitaloutputCom1", typeof(V90PNResources)).ToString();

                Labeldigitaloutput111.Text = new MultiLanguageString("Text_Labeldigitaloutput111", typeof(V90PNResources)).ToString();
                Labeldigitaloutput122.Text = new MultiLanguageString("Text_Labeldigitaloutput122", typeof(V90PNResources)).ToString();
                Labeldigitaloutput133.Text = new MultiLanguageString("Text_Labeldigitaloutput133", typeof(V90PNResources)).ToString();
                Labeldigitaloutput144.Text = new MultiLanguageString("Text_Labeldigitaloutput144", typeof(V90PNResources)).ToString();
                Labeldigitaloutput24vdcv40ma.Text = new MultiLanguageString("Text_Labeldigitaloutput24vdcv40ma", typeof(V90PNResources)).ToString();
                Labeldigitaloutput24vdcv40ma1.Text = new MultiLanguageString("Text_Labeldigitaloutput24vdcv40ma1", typeof(V90PNResources)).ToString();
                Labeldigitaloutputx8.Text = new MultiLanguageString("Text_Labeldigitaloutputx8", typeof(V90PNResources)).ToString();
                LabeldigitaloutputLoadcapacity.Text = new MultiLanguageString("Text_LabeldigitaloutputLoadcapacity", typeof(V90PNResources)).ToString();

                LabeldigitaloutputDoriverse.Text = new MultiLanguageString("Text_LabeldigitaloutputDoriverse", typeof(V90PNResources)).ToString();
                LabeldigitaloutputDoriverse1.Text = new MultiLanguageString("Text_LabeldigitaloutputDoriverse1", typeof(V90PNResources)).ToString();

                // Both LED symbols get the same handler, which re-reads all LED and button states
                // rather than only the bit that changed.
                m_r0747_0Symbol.ValueChangedEvent += DoutputsLEDstatus_ValueChangedEvent;
                m_r0747_1Symbol.ValueChangedEvent += DoutputsLEDstatus_ValueChangedEvent;
                // Click handlers are attached only here, so the buttons do nothing when Initialize
                // ran with null parameters.
                ButtonDoriverse1.Click += ButtonDoriverse1_ClickEvent;
                ButtonDoriverse2.Click += ButtonDoriverse2_ClickEvent;

                // Init the tooltips for the LED and button controls
                GetToolTipInfo(m_r0747_0Symbol, EditFieldr0747_1);
                GetToolTipInfo(m_r0747_1Symbol, EditFieldr0747_2);
                // Both buttons share the tooltip of the (1, 748) symbol; each GetToolTipInfo call
                // overwrites the toolTipInfo field, so it ends up holding the last one.
                GetToolTipInfo(m_P0748_0Symbol, ButtonDoriverse1);
                GetToolTipInfo(m_P0748_0Symbol, ButtonDoriverse2);
                // Initial read of LED and button states; both calls do nothing while offline.
                ReadDOLedData();
                ReadLEDOnlineData();
                AdaptVertical();
            }

            // Runs even with null parameters and refreshes from the device only if online; when
            // parameters were given, it repeats the two reads just made.
            StateChanged(null, null);
            ResumeLayout();
        }

        /// <summary>
        /// The SwitchState read here decides both the icon and whether mask 1 (bit 0) is set or
        /// cleared in the (1, 748) value.
        /// </summary>
        private void ButtonDoriverse1_ClickEvent(object sender, System.EventArgs e)
        {
            var doreversebtn = sender as IconicButton;
            UpdateButtonImage(doreversebtn.SwitchState, doreversebtn);
            UpdateLED(doreversebtn, 1);
        }
        /// <summary>
        /// Same as the first handler, but for the second output with mask 2 (bit 1).
        /// </summary>
        private void ButtonDoriverse2_ClickEvent(object sender, System.EventArgs e)
        {
            var doreversebtn = sender as IconicButton;
            UpdateButtonImage(doreversebtn.SwitchState, doreversebtn);
            UpdateLED(doreversebtn, 2);
        }

        /// <summary>
        /// bitOperation is a mask, not a bit number: 1 means bit 0 and 2 means bit 1. When the
        /// switch is on, the mask is ORed in; for example, current value 1 with mask 2 becomes 3.
        /// When it is off, the value is ANDed with the inverted mask, so only that bit drops.
        /// </summary>
        private void UpdateLED(IconicButton btn,int bitOperation)
        {
            if (btn.SwitchState)
            {
                m_P0748_0Symbol.CurrentValue = Convert.ToInt32(m_P0748_0Symbol.CurrentValue )| bitOperation;
                    
            }
            else
            {
                // Convert.ToInt32 with base 16 reads the eight hex digits as two's complement, so
                // FFFFFFFE is -2 and FFFFFFFD is -3. For example, 3 & -2 gives 2, clearing bit 0.
                // Any bitOperation other than 1 takes the FFFFFFFD mask.
                int t = Convert.ToInt32(bitOperation ==1 ? "FFFFFFFE" : "FFFFFFFD", 16);
                m_P0748_0Symbol.CurrentValue = Convert.ToInt32(m_P0748_0Symbol.CurrentValue) & t;
            }
            
            // The local CurrentValue is updated first and then handed to SymbolWriter.WriteAsync;
            // nothing here waits for the write or checks its result.
            SymbolWriter.WriteAsync(m_P0748_0Symbol);
        }

        // this generic method apply the pictures for DO
        private void UpdateButtonImage(bool parameterCurrentValue, IconicButton buttonDoriverse)
        {
            // True selects func_inverter_transparent and false selects func_durchgang_transparent,
            // the icon the designer also sets. The same DPI-scaled bitmap is passed for all five
            // image arguments, so every button state shows the same picture.
            Bitmap image;
            if (parameterCurrentValue)
            {
                image = (Bitmap)DpiWrapper.GetScaledImagesForHDPI(V90PNResources.func_inverter_transparent);
                buttonDoriverse.Images(image, image, image, image, image);
            }
            else
            {
                image = (Bitmap)DpiWrapper.GetScaledImagesForHDPI(V90PNResources.func_durchgang_transparent);
                buttonDoriverse.Images(image, image, image, image, image);
            }
        }

        /// <summary>
        /// called each time the online state changes
        /// </summary>
        protected override void StateChanged(object sender, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.StateEventArg e)
        {
            // Base handling runs first, then both reads refresh the LEDs and buttons; while
            // offline they do nothing, so the last shown states remain.
            base.StateChanged(sender, e);
            ReadDOLedData();
            ReadLEDOnlineData();

        }
        private void DoutputsLEDstatus_ValueChangedEvent(object sender, EventArgs e)
        {
            // Only refreshes; it does not check which of the two symbols raised the event.
            ReadDOLedData();
        }


        /// <summary>
        /// Used for firmware 1.5 and later: renames the first twelve enum entries in order, so the
        /// symbol must have at least twelve.
        /// </summary>
        private void UpdateP29330andP29331ItemNamesfiveversion(Symbol pSymbol)
        {
            pSymbol.SymbolDescription.EnumDescriptions[0].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Rdy1).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[1].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Fault2).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[2].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Inp3).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[3].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Zsp4).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[4].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Tlr6).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[5].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Mbr8).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[6].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Oll9).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[7].Name = new MultiLanguageString(V90PNResources.Text_Dddlm_Rfok12).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[8].Name = new MultiLanguageString(V90PNResources.Text_Dddlm_Rdy_On14).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[9].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Sto15).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[10].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Pzd116).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[11].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Pzd217).ToString();
        }

        /// <summary>
        /// Used for firmware above 1.0 up to 1.4. It renames entries 0 to 9, and when more than ten
        /// exist it removes index 10 twice: the first removal shifts the old entry 11 down to 10,
        /// so twelve entries become ten. Any entries beyond the twelfth would remain.
        /// </summary>
        private void UpdateP29330andP29331ItemNamesonetofourversion(Symbol pSymbol)
        {
            if (pSymbol.SymbolDescription.EnumDescriptions.Count <= 10)
            {
                pSymbol.SymbolDescription.EnumDescriptions[0].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Rdy1).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[1].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Fault2).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[2].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Inp3).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[3].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Zsp4).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[4].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Tlr6).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[5].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Mbr8).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[6].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Oll9).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[7].Name = new MultiLanguageString(V90PNResources.Text_Dddlm_Rfok12).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[8].Name = new MultiLanguageString(V90PNResources.Text_Dddlm_Rdy_On14).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[9].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Sto15).ToString();
            }
            else
            {
                pSymbol.SymbolDescription.EnumDescriptions[0].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Rdy1).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[1].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Fault2).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[2].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Inp3).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[3].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Zsp4).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[4].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Tlr6).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[5].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Mbr8).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[6].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Oll9).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[7].Name = new MultiLanguageString(V90PNResources.Text_Dddlm_Rfok12).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[8].Name = new MultiLanguageString(V90PNResources.Text_Dddlm_Rdy_On14).ToString();
                pSymbol.SymbolDescription.EnumDescriptions[9].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Sto15).ToString();
                pSymbol.SymbolDescription.EnumDescriptions.RemoveAt(10);
                pSymbol.SymbolDescription.EnumDescriptions.RemoveAt(10);
            }
        }

        /// <summary>
        /// Used for firmware 1.0 and below: only seven entries are renamed, and the key sequence
        /// skips Inp3, so index 2 here gets Zsp4 rather than Inp3.
        /// </summary>
        private void UpdateP29330andP29331ItemNamesoneversion(Symbol pSymbol)
        {
            pSymbol.SymbolDescription.EnumDescriptions[0].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Rdy1).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[1].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Fault2).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[2].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Zsp4).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[3].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Tlr6).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[4].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Mbr8).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[5].Name = new MultiLanguageString(V90PNResources.Text_Ddlm_Oll9).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[6].Name = new MultiLanguageString(V90PNResources.Text_Dddlm_Rdy_On14).ToString();
        }


        private void CheckVersiontoAddtheValue()
        {
            // Branch order matters: >= 1.5 is tested first, then <= 1.0, then <= 1.4, so 1.2 takes
            // the third branch. A version above 1.4 but below 1.5 matches none and keeps the names
            // unchanged. The version is fetched again for each test.
            if (AcfCyvetraV90.CheckFwVersion(ConfigObject) >= 1.5)
            {
                UpdateP29330andP29331ItemNamesfiveversion(m_P29330Symbol);
                UpdateP29330andP29331ItemNamesfiveversion(m_P29331Symbol);
            }
            else if (AcfCyvetraV90.CheckFwVersion(ConfigObject) <= 1.0)
            {
                UpdateP29330andP29331ItemNamesoneversion(m_P29330Symbol);
                UpdateP29330andP29331ItemNamesoneversion(m_P29331Symbol);
            }
            else if (AcfCyvetraV90.CheckFwVersion(ConfigObject) <= 1.4)
            {
                UpdateP29330andP29331ItemNamesonetofourversion(m_P29330Symbol);
                UpdateP29330andP29331ItemNamesonetofourversion(m_P29331Symbol);
            }
        }

        /// <summary>
        /// Reads the whole (1, 747) and (1, 748) values and extracts bits 0 and 1 of each: the LEDs
        /// get the 747 bits and the buttons the 748 bits. Nothing happens offline.
        /// </summary>
        private void ReadDOLedData()
        {
            if (IsOnline)
            {
                //LED binding
                var r0747_0 = SymbolDescription.getBit(GetParameter(1, 747), 0);
                var r0747_1 = SymbolDescription.getBit(GetParameter(1, 747), 1);

                EditFieldr0747_1.State = r0747_0;
                EditFieldr0747_2.State = r0747_1;

                var p0748_0 = SymbolDescription.getBit(GetParameter(1, 748), 0);
                var p0748_1 = SymbolDescription.getBit(GetParameter(1, 748), 1);

                UpdateButtonImageAndState(p0748_0, ButtonDoriverse1);
                UpdateButtonImageAndState(p0748_1, ButtonDoriverse2);
            }
        }
        /// <summary>
        /// The icon comes from the device value before SwitchState is set, so both icon and switch
        /// follow the device rather than the button's previous state.
        /// </summary>
        private void UpdateButtonImageAndState(bool paramValue, IconicButton doreversebtn)
        {
            UpdateButtonImage(paramValue, doreversebtn);
                doreversebtn.SwitchState = paramValue;
        }
        /// <summary>
        /// Repeats the button half of ReadDOLedData; Initialize and StateChanged call it right
        /// after that method.
        /// </summary>
        private void ReadLEDOnlineData()
        {
            //Iostatus binding
            if (IsOnline)
            {
                var p0748_0 = SymbolDescription.getBit(GetParameter(1, 748), 0);
                var p0748_1 = SymbolDescription.getBit(GetParameter(1, 748), 1);
     
                UpdateButtonImageAndState(p0748_0, ButtonDoriverse1);
                UpdateButtonImageAndState(p0748_1, ButtonDoriverse2);
            }
        }
        /// <summary>
        /// Looks the symbol up on every call instead of using the cached fields; Convert.ToInt32
        /// turns a null CurrentValue into 0, which reads as all bits clear.
        /// </summary>
        private int GetParameter(ushort doId, ushort paramnum)
        {
            var parameter2 = this.Symbols.getSymbol(doId, paramnum);
            return Convert.ToInt32(parameter2.CurrentValue);
        }

        private void GetToolTipInfo(Symbol symbol, Control control)
        {
            // Passes -1 and the symbol's ArrayIndex to the resolver; each call replaces the
            // toolTipInfo field after the previous tooltip is already connected to its control.
            toolTipInfo = TooltipResolver.GetToolTipForSymbolDescription(symbol.SymbolDescription, -1, Convert.ToInt32(symbol.ArrayIndex));
            toolTipInfo.AutoConnect(control);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null checks cover the case where Initialize ran with null parameters and the
                // symbols were never looked up.
                if (m_r0747_0Symbol != null)
                {
                    m_r0747_0Symbol.ValueChangedEvent -= DoutputsLEDstatus_ValueChangedEvent;
                }

                if (m_r0747_1Symbol != null)
                {
                    m_r0747_1Symbol.ValueChangedEvent -= DoutputsLEDstatus_ValueChangedEvent;
                }
            }

            base.Dispose(disposing);
        }
    }
    #endregion
}
