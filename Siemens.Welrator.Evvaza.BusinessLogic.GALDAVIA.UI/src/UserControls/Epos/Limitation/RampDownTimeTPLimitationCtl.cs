#region Module Header
// ----------------------------------------------------------------------------------------------------------------------
// Module        : Limitation
//
// File          : RampDownTimeTPLimitationCtl.cs
// ----------------------------------------------------------------------------------------------------------------------

#endregion

#region Using directives

using System;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;

using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;

#endregion

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Limitation
{
	#region Using directives

	#endregion

	internal partial class RampDownTimeTPLimitationCtl : UserControlBase, ICustomControlInitialize
	{
		/// <summary>
		/// Filled by Initialize only when it gets non-null parameters, and null until then. P2571,
		/// P2573, P29247 and P1082 only trigger a recalculation of the shown delay time. P1121 is
		/// the target the accept button writes, and P1135 is only bound to its edit field.
		/// </summary>
		private Symbol m_P2571Symbol;
		private Symbol m_P2573Symbol;
		private Symbol m_P1121Symbol;
		private Symbol m_P1135Symbol;
		private Symbol m_P1082Symbol;
		private Symbol m_P29247Symbol;

		internal override int HelpId
		{
			get { return 160008; }
		}
		/// <summary>
		/// Both the refresh handler and the accept button read the delay time from this handler. It
		/// comes from base.Symbols, so it is usable only after baseInitialize has run.
		/// </summary>
		internal ITraversingProfileLimitHandler TraversingProfileLimitationHandler
		{
			get { return base.Symbols.TraversingProfileLimitationHandler; }
		}

		/// <summary>
		/// The control is built with empty fields. Labels, units, bindings and values appear only
		/// when ICustomControlInitialize.Initialize runs.
		/// </summary>
		internal RampDownTimeTPLimitationCtl(IUserControlFactory factory)
			: base(factory)
		{
			SuspendLayout();
			DpiWrapper.ApplyDpiScaling(this);
			InitializeComponent();

			BaseInit();
			ResumeLayout();
		}

		/// <summary>
		/// With null parameters all setup is skipped and only the online/offline state update runs.
		/// The symbol fields then stay null, which is why Dispose checks each one.
		/// </summary>
		void ICustomControlInitialize.Initialize(Automation.Basics.DataBinding.IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			SuspendLayout();
			if (parameters != null)
			{
				// Base class initialization
				base.baseInitialize(propertyContainer, parameters);

				// Create symbols of interest
				m_P2571Symbol = base.Symbols.getSymbol(2, 2571);
				m_P2573Symbol = base.Symbols.getSymbol(2, 2573);
				m_P1121Symbol = base.Symbols.getSymbol(2, 1121);
				m_P1082Symbol = base.Symbols.getSymbol(2, 1082);
				m_P1135Symbol = base.Symbols.getSymbol(2, 1135);
				m_P29247Symbol = base.Symbols.getSymbol(2, 29247);

				// P1121 goes into slot 0 and the pre-increment puts P1135 into slot 1. Adding a
				// binding means growing the array of two.
				Int32 symbolIndex = 0;

				// Create property bindings
				PropertyBindings = new PropertyBinding[2];
				PropertyBindings[symbolIndex] = PropertyBinding.CreatePropertyBinding(
					this,
					m_P1121Symbol, 
					LabelP1121,
					EditFieldP1121);

				// Create property bindings
				PropertyBindings[++symbolIndex] = PropertyBinding.CreatePropertyBinding(
					this,
					m_P1135Symbol,
					LabelP1135,
					EditFieldP1135);
				
				// The chained assignment gives P1121 and the delay field the same seconds unit
				// text. The accept button copies text from one field to the other, so the units
				// must match.
				EditFieldP1121.UnitText = EditFieldDelayTime.UnitText = new MultiLanguageString(Resources.V90PNResources.Text_SecondSign).ToString();
				// Formatted with "N" in the current culture for display; accept writes the number.
				EditFieldDelayTime.Text = TraversingProfileLimitationHandler.GetRampDownDelayTime().ToString("N");

				LabelP1135.Text = new MultiLanguageString(Resources.V90PNResources.Text_Label1135).ToString();
				LabelP1121.Text = new MultiLanguageString(Resources.V90PNResources.Text_Label1121).ToString();

				LabelDelayTime.Text = new MultiLanguageString(Resources.V90PNResources.Text_Label_RampDelayTime).ToString();
				LabelRampDownTimeWarning.Text = new MultiLanguageString(Resources.V90PNResources.Text_LabelRampDownTimeWarning).ToString();
				LabelCaption.Text = new MultiLanguageString(Resources.V90PNResources.Text_Label_RampDownCaption).ToString();
				AcceptedButton.Text = new MultiLanguageString(Resources.V90PNResources.TextLabel_AcceptedButton).ToString();
								
				// Only these four symbols are subscribed. A change to P1121 or P1135 does not
				// refresh the delay field, and Dispose must unsubscribe exactly this same set.
				m_P2571Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;
				m_P2573Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;
				m_P29247Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;
				m_P1082Symbol.ValueChangedEvent += Symbol_ValueChangedEvent;

				GetToolTipInfo(EditFieldDelayTime, Resources.V90PNResources.Text_TT_Caption_DelayTime, Resources.V90PNResources.Text_TT_Content_RampDownDelayTime);
				Utility.GetToolTip(AcceptedButton, Resources.V90PNResources.TextLabel_AcceptedButton);

				AdaptVertical();

			}

			//Enable/disable depending on HMI online/offline state
            StateChanged(null, null);
			ResumeLayout();
		}

		/// <summary>
		/// Recalculates and reformats only the delay time shown in the read-only field. P1121 keeps
		/// its value until the user presses the accept button.
		/// </summary>
		private void Symbol_ValueChangedEvent(object sender, EventArgs e)
		{
			SuspendLayout();
			// Delay time
			EditFieldDelayTime.Text = TraversingProfileLimitationHandler.GetRampDownDelayTime().ToString("N");

			Invalidate();
			ResumeLayout();
		}

		/// <summary>
		/// Takes over the computed delay time as the ramp-down time: the symbol gets the number and
		/// its edit field the shown text, so the panel shows the new value before any commit or
		/// write completes.
		/// </summary>
		private void AcceptedButton_Click(object sender, EventArgs e)
		{
			// Apply delay time
			m_P1121Symbol.CurrentValue = (float)TraversingProfileLimitationHandler.GetRampDownDelayTime();
			// Reuses the already formatted delay text rather than formatting the float again, so
			// both fields show the identical string.
			EditFieldP1121.Text = EditFieldDelayTime.Text;

			// When offline, Symbols.Commit is called on the symbol collection. When online, only
			// P1121 is handed to SymbolWriter.WriteAsync.
			if (!IsOnline)
			{
				Symbols.Commit();
			}
			else
			{
				SymbolWriter.WriteAsync(m_P1121Symbol);
			}
		}

		/// <summary>
		/// Wraps the two resource strings as MultiLanguageString caption and content and attaches
		/// the tooltip to the given control.
		/// </summary>
		private void GetToolTipInfo(Control control, String caption, String content)
		{
			new ToolTipInfo(new MultiLanguageString(caption), new MultiLanguageString(content)).AutoConnect(control);
		}

		/// <summary>
		/// Each symbol is null-checked because Initialize may not have run, or may have run with
		/// null parameters, before disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_P2571Symbol != null)
				{
					m_P2571Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
				}
				if (m_P2573Symbol != null)
				{
					m_P2573Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
				}
				if (m_P29247Symbol != null)
				{
					m_P29247Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
				}
				if (m_P1082Symbol != null)
				{
					m_P1082Symbol.ValueChangedEvent -= Symbol_ValueChangedEvent;
				}
			}
			base.Dispose(disposing);
		}
	}
}
