/*
 * Shows one bound parameter, symbol 2583 of group 2, as a label and an edit box with a unit, next
 * to a picture. Both constructors apply DPI scaling, build the designer layout and run BaseInit
 * while layout is suspended. The host then calls Initialize through ICustomControlInitialize,
 * which binds the symbol and sets the localized texts. Pressing Return in the edit box moves focus
 * to the label.
 */
using System.Windows.Forms;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.MechanicalSystem
{
	partial class BacklashCompensationCtl : Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.UserControlBase, Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize
    {
        internal override int HelpId
        {
            get { return 160008; }
        }
        #region Construction


        internal BacklashCompensationCtl(IUserControlFactory factory):base(factory)
        {
            // Layout stays suspended until scaling, designer setup and BaseInit have all run, so
            // the control lays out once at ResumeLayout.
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            BaseInit();          
            ResumeLayout();
        }

		internal BacklashCompensationCtl()
		{
            SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
			InitializeComponent();
            BaseInit();
            ResumeLayout();
		}

        #endregion

        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through an
        /// ICustomControlInitialize reference. With null parameters nothing is bound and the
        /// designer texts stay, but StateChanged still runs.
        /// </summary>
        void Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            SuspendLayout();
            if (parameters != null)
            {
                base.baseInitialize( propertyContainer, parameters );

                // The array length must match the slots filled, here one. A second binding added
                // without resizing would throw IndexOutOfRangeException.
                PropertyBindings = new PropertyBinding[1];

                int iProp = 0;
                PropertyBindings[iProp] = PropertyBinding.CreatePropertyBinding(this, this.Symbols.getSymbol((ushort)2, (ushort)2583), Label2583, EditField2583, null);

                AdaptVertical();

                // These run after AdaptVertical. They replace the label's designer text, which is
                // its control name.
                EditField2583.UnitText = new MultiLanguageString("Text_LengthUnit", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources)).ToString();
                Label2583.Text = new MultiLanguageString("Text_Label2583", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources)).ToString();
            }

            StateChanged(null, null);
            ResumeLayout();
        }

	}
}
