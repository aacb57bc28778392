/*
 * Shows a status LED for bit 9 of symbol 2092 and, on newer firmware, a checkbox row for symbol
 * 29239. Initialize decides from the firmware check whether the checkbox row is shown and bound,
 * builds one or two property bindings, and sets the localized captions. It then subscribes to
 * value changes of symbol 2092. Value changes and state changes both go through UpdateLedStatus,
 * which copies bit 9 into the LED only while online. Dispose removes the subscription again.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using System;
using System.Windows.Forms;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Referencing
{
    internal partial class ApproachDirectionCtl : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// Symbol whose bit 9 drives the LED; its ValueChangedEvent is subscribed in Initialize and
        /// removed in Dispose.
        /// </summary>
        private SymbolProvider.Symbol m_R2092Symbol;
        /// <summary>
        /// Assigned only when the firmware check passes, so on older firmware it stays null.
        /// </summary>
        private SymbolProvider.Symbol m_P29239Symbol;
        internal override int HelpId
        {
            get
            {
                return 160011;// Help Keyword
            }
        }

        /// <summary>
        /// True for any reported version of 1.4 or above, so 1.5 also passes.
        /// </summary>
        internal bool IsFwVersionEqualToVOneFour
        {
            get
            {
                return AcfCyvetraV90.CheckFwVersion(ConfigObject) >= 1.4;
            }
        }

        internal ApproachDirectionCtl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DPI scaling is applied before the designer layout is built, and layout stays suspended
        /// until BaseInit has finished.
        /// </summary>
        internal ApproachDirectionCtl(IUserControlFactory factory): base(factory)
        {
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            BaseInit();
            ResumeLayout();
        }

        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            SuspendLayout();
            // With null parameters no binding or subscription is made, and only the StateChanged
            // call below runs.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                int propertyIndex = 0;
                m_R2092Symbol = Symbols.getSymbol(2, 2092);

                // The size of the binding array follows the firmware check: two entries with the
                // checkbox row, one without, and the unbound row is hidden.
                if (IsFwVersionEqualToVOneFour)
                {
                    PropertyBindings = new PropertyBinding[2];
                    m_P29239Symbol = Symbols.getSymbol(2, 29239);
                    // The trailing 9 matches the bit that UpdateLedStatus reads for the LED.
                    PropertyBindings[propertyIndex] = PropertyBinding.CreatePropertyBinding(true, this, m_R2092Symbol, this.Label_Negativestartdirection, this.EditField_2092_9, true, -1, 9);
                    // The pre-increment places this binding at index 1, after the LED binding.
                    PropertyBindings[++propertyIndex] = PropertyBinding.CreatePropertyBinding(this, m_P29239Symbol, this.Text_Label29239,
                        this.EditField29239, null, true, false);
                    Text_Label29239.Text = new MultiLanguageString(V90PNResources.Text_Label29239).ToString();
                    Text_Label29239.Visible = true;
                    EditField29239.Visible = true;
                    Line29239.Visible = true;
                }
                else
                {
                    PropertyBindings = new PropertyBinding[1];
                    PropertyBindings[propertyIndex] = PropertyBinding.CreatePropertyBinding(true, this, m_R2092Symbol, Label_Negativestartdirection, EditField_2092_9, true, -1, 9);
                    Text_Label29239.Visible = false;
                    EditField29239.Visible = false;
                    Line29239.Visible = false;
                }

                LabelCaption.Text = new MultiLanguageString(V90PNResources.Text_Label_ReferenceApproachDirection).ToString();
                Label_Negativestartdirection.Text = new MultiLanguageString(V90PNResources.Label_Negativestartdirection).ToString();
                // The LED is set before the subscription, so it shows the current bit at once;
                // AdaptVertical runs after the row visibility is settled.
                UpdateLedStatus();
                AdaptVertical();

                Label_Negativestartdirection.Enabled = true;

                m_R2092Symbol.ValueChangedEvent += LedStatus_ValueChangedEvent;
            }
            // This runs whether or not parameters were given, so the LED refresh always happens
            // once.
            StateChanged(null, null);
            ResumeLayout();
        }

        private void UpdateLedStatus()
        {
            // The symbol is fetched again here rather than read from the field, which may still be
            // null. While offline the LED keeps its previous state.
            bool Bit9Value = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.SymbolDescription.getBit(Symbols.getSymbol(2, 2092).CurrentValue, 9);
            if (IsOnline)
            {
                this.EditField_2092_9.State = Bit9Value;
                
            }
        }

        protected override void StateChanged(object sender, StateEventArg e)
        {
            base.StateChanged(sender, e);
            UpdateLedStatus();
        }

        private void LedStatus_ValueChangedEvent(object sender, EventArgs e)
        {
            UpdateLedStatus();
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers controls whose Initialize never ran with parameters, where no
            // handler was attached.
            if (disposing && m_R2092Symbol != null)
            {
                m_R2092Symbol.ValueChangedEvent -= LedStatus_ValueChangedEvent;
            }
            base.Dispose(disposing);
        }

    }
}
