/*
 * Shows two bound parameters, symbols 2542 and 2543 of group 2, each as a label and an edit box.
 * They sit beside a picture, dotted connector lines and a two-entry legend. The factory
 * constructor builds the layout the same way as BacklashCompensationCtl. Initialize then stores
 * both symbols in fields, binds them and sets localized texts.
 */
using System.Windows.Forms;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.PositionControllerMonitoring
{
	/// <summary>
	/// This User Control covers the standstill monitoring page of the position controller.
	/// </summary>
	partial class StandstillMonitoringCtl : Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.UserControlBase, ICustomControlInitialize
	{
		Symbol m_P2542Symbol;
		Symbol m_P2543Symbol;

        internal override int HelpId
        {
            get { return 160013; }
        }

        #region Construction


        /// <summary>
        /// This constructor only builds the designer layout. Unlike the factory constructor, it
        /// applies no DPI scaling, skips BaseInit and does not suspend layout.
        /// </summary>
        internal StandstillMonitoringCtl()
		{
			InitializeComponent();
		}

	

        internal StandstillMonitoringCtl(IUserControlFactory factory)
            : base(factory)
        {
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            BaseInit();
            ResumeLayout();
        }
        #endregion


        public void Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            SuspendLayout();

            // When parameters is null, both symbol fields stay null and no bindings are made.
            // StateChanged still runs below.
            if (parameters != null)
            {
                this.baseInitialize(propertyContainer, parameters);

                m_P2542Symbol = Symbols.getSymbol((ushort)2, (ushort)2542);
                m_P2543Symbol = Symbols.getSymbol((ushort)2, (ushort)2543);

                int i;

                PropertyBindings = new PropertyBinding[2];


                // i = 0 fills slot 0 for 2542, then ++i moves to slot 1 for 2543. Adding a binding
                // means enlarging the array of length 2.
                PropertyBindings[i = 0] = PropertyBinding.CreatePropertyBinding(this, m_P2542Symbol, LabelP2542, EditFieldP2542, null, true);
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, m_P2543Symbol, LabelP2543, EditFieldP2543, null, true);


                // Each label's text comes from a V90PNResources string and replaces the designer
                // placeholder text. Here the texts are set before AdaptVertical runs.
                LabelCaptionStandstillMonitoring.Text = new MultiLanguageString(V90PNResources.Text_Label_CaptionStandstillMonitoring).ToString();
                LabelP2542.Text = new MultiLanguageString(V90PNResources.Text_LabelP2542).ToString();
                LabelP2543.Text = new MultiLanguageString(V90PNResources.Text_LabelP2543).ToString();
                LabelLegend_1.Text = new MultiLanguageString(V90PNResources.Text_LabelLegend_1).ToString();
                LabelLegend_2.Text = new MultiLanguageString(V90PNResources.Text_LabelLegend_2).ToString();

                AdaptVertical();
            }

            StateChanged(null, null);
            ResumeLayout();
        }
    }
}
