/*
 * Edits the autotuning parameters 29020, 29022, 29023, 29025, 29026, 29027 and 29028 through fixed
 * slots of PropertyBindings, and mirrors 29020 on a slider with value checks on both sides so the
 * two never feed each other in a loop. A warning beside the 29027 row is shown or hidden from the
 * 29027 angle and the motor id read from symbol 29000. The advanced panel's visibility is stored
 * in the property adapter "CyvetraV90_AutotuningConfigSetting". A summary icon combines the
 * compare icons of the advanced-panel bindings. A constructor must build the controls first, then
 * Initialize creates the bindings and wires the handlers, and only after that can
 * AddOnOffIconicButtons collect compare icons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
	/// <summary>
	/// The autotuning property page binds the 29020 to 29028 fields and keeps the dynamic factor
	/// slider in step with the 29020 field. It also shows the advanced panel and a comparison
	/// summary icon.
	/// </summary>
	internal class AutotuningCtl : UserControlBase, ICustomControlInitialize
	{
		/// <summary>
		/// The three comparison bitmaps are built once in either constructor, swapped into
		/// pictureBox2 by OnOfflineStateChanged and released in Dispose.
		/// </summary>
		private readonly System.Drawing.Image m_ComparestateNone;
		private readonly System.Drawing.Image m_ComparestateIdentical;
		private readonly System.Drawing.Image m_ComparestateDifferent;
		/// <summary>
		/// Used as the background image of the attention icon next to the 29027 field, assigned in
		/// Initialize.
		/// </summary>
		private readonly System.Drawing.Image m_ImageAttention;

		private bool m_bIsReadOnly;

		/// <summary>
		/// Symbol of parameter 29000. No control is bound to it. Its CurrentValue is only read by
		/// EditField29027_ValueChanged, and its ValueChangedEvent is subscribed in Initialize and
		/// unsubscribed in Dispose.
		/// </summary>
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_MotId;

		/// <summary>
		/// Collects the compare icon controls of slots 3 to 14 in AddOnOffIconicButtons. The
		/// capacity of 4 is only a starting size, and the list grows to as many as 12 entries.
		/// </summary>
		private List<ComparisonCtl> m_CompareStateList;
		/// <summary>
		/// Null until AddOnOffIconicButtons builds it and again after RemoveOnOffIconicButtons.
		/// While it is set, OnOfflineStateChanged is registered as its handler, and that handler
		/// reads CompareState from it.
		/// </summary>
		private ComparisonSummaryState m_ComparisonState;

		/// <summary>
		/// Designer-created controls. Each EditField29023_n or EditField29025_n checkbox edits bit
		/// n of its parameter and acts as its own label.
		/// </summary>
		private CheckBox advancedCheck;
		private Slider DynamicFactorSlider;
		private Label Label29020;
		private TextBox EditField29020;
		private Label Label29027;
		private TextBox EditField29027;
		private Label Label29026;
		private TextBox EditField29026;
		private Label LabelLow;
		private Label LabelHigh;
		private Panel panelAdvanced;
		private TextBox EditField29022;
		private TextBox EditField29028;
		private Label Label29023;
		private Label Label29025;
		private Label Label29022;
		private Label Label29028;
		private CheckBox EditField29023_0;
		private CheckBox EditField29023_1;
		private CheckBox EditField29023_2;
		private CheckBox EditField29023_7;
		private CheckBox EditField29025_0;
		private CheckBox EditField29025_1;
		private CheckBox EditField29025_2;
		private CheckBox EditField29025_3;
		private CheckBox EditField29025_4;
		private CheckBox EditField29025_5;
		private PictureBox pictureBox2;
		private PictureBox pictureBoxAttention2;
		private Label labelWarning;
		private Label labelWarningDetails;

		internal override int HelpId
		{
			get
			{
				return 160005;
			}
		}

		/// <summary>
		/// Takes the factory for the base class, then builds the same images as the parameterless
		/// constructor and lays out the controls with DPI scaling applied.
		/// </summary>
		internal AutotuningCtl(IUserControlFactory factory)
			:base(factory)
		{
			m_CompareStateList = new List<ComparisonCtl>(4);
			// Each compare icon is taken in its high-DPI variant, wrapped in an Icon of 16 logical
			// pixels scaled for the current DPI, and converted to a Bitmap kept for the life of
			// the control.
			this.m_ComparestateNone = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_CompareOnNotCompared, "Icons.ICO_PE_CompareOnNotCompared"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
			this.m_ComparestateIdentical = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_CompareOffEqual, "Icons.ICO_PE_CompareOffEqual"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
			this.m_ComparestateDifferent = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_CompareOnUnEqual, "Icons.ICO_PE_CompareOnUnEqual"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
			this.m_ImageAttention = Icons.ICO_PE_InfoAttention.ToBitmap();

			// DPI scaling is applied before InitializeComponent so that the designer sizes are
			// scaled once.
			SuspendLayout();
			DpiWrapper.ApplyDpiScaling(this);
			this.InitializeComponent();
			this.BaseInit();
			ResumeLayout();
		}

		/// <summary>
		/// Unlike the factory constructor, this one passes no factory to the base, does not call
		/// DpiWrapper.ApplyDpiScaling and does not suspend the layout around InitializeComponent.
		/// </summary>
		internal AutotuningCtl()
		{
			m_CompareStateList = new List<ComparisonCtl>(4);
			this.m_ComparestateNone = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_CompareOnNotCompared, "Icons.ICO_PE_CompareOnNotCompared"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
			this.m_ComparestateIdentical = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_CompareOffEqual, "Icons.ICO_PE_CompareOffEqual"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
			this.m_ComparestateDifferent = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_CompareOnUnEqual, "Icons.ICO_PE_CompareOnUnEqual"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
			this.m_ImageAttention = Icons.ICO_PE_InfoAttention.ToBitmap();

			InitializeComponent();
			BaseInit();
		}

		/// <summary>
		/// With null parameters no binding is created and no handler is attached, so only the
		/// layout is suspended and resumed. Otherwise every handler and the motor id subscription
		/// are wired here, so the control must not be initialized twice.
		/// </summary>
		void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			this.SuspendLayout();

			if (parameters != null)
			{
				base.baseInitialize(propertyContainer, parameters);

				// Binding slots are fixed by position, and other methods index into them: 0 is
				// 29020, 1 is 29026, 2 is 29027, 3 to 6 are the 29023 bits 0, 1, 2 and 7, 7 to 12
				// are the 29025 bits 0 to 5, 13 is 29022 and 14 is 29028. Adding or reordering
				// bindings shifts these indices, so the size of 15 and every hard-coded index must
				// change together.
				this.PropertyBindings = new PropertyBinding[15];

				int i = 0;

				this.PropertyBindings[i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29020), Label29020, EditField29020);
				// The slider takes the tab position right after the 29020 binding, so tabbing goes
				// from the 29020 field to the slider that mirrors it.
				this.DynamicFactorSlider.TabIndex = ++this.TabIndexId;

				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29026), Label29026, EditField29026);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29027), Label29027, EditField29027);
				EditField29027.UnitText = new MultiLanguageString("Text_Degree", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
				EditField29027.ShowUnitText = true;

				this.advancedCheck.TabIndex = ++this.TabIndexId;
				this.panelAdvanced.TabIndex = ++this.TabIndexId;
				// Each checkbox is passed as both label and editor of its binding, and the last
				// argument selects the bit of 29023 it shows. Four bindings share one symbol and
				// differ only in that bit.
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29023), EditField29023_0, EditField29023_0, 0);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29023), EditField29023_1, EditField29023_1, 1);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29023), EditField29023_2, EditField29023_2, 2);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29023), EditField29023_7, EditField29023_7, 7);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29025), EditField29025_0, EditField29025_0, 0);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29025), EditField29025_1, EditField29025_1, 1);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29025), EditField29025_2, EditField29025_2, 2);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29025), EditField29025_3, EditField29025_3, 3);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29025), EditField29025_4, EditField29025_4, 4);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29025), EditField29025_5, EditField29025_5, 5);
				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29022), Label29022, EditField29022);

				this.PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29028), Label29028, EditField29028);

				// Parameter 29000 is fetched here and never bound, because it only gates the angle
				// warning.
				this.m_MotId = Symbols.getSymbol(2, 29000);
				// The motor id is read only when online. Offline, its value may stay null, and the
				// angle warning handler then leaves the warning's visibility as it is.
				if (IsOnline)
				{ 
					this.SymbolReader.readSync(this.m_MotId);
				}

				// The +1 offset centres the 16 px attention icon in the 18 px row of the 29027
				// field. The details label sits one row (18 px) below the warning text.
				this.pictureBoxAttention2.Location = new Point(this.pictureBoxAttention2.Location.X, this.EditField29027.Location.Y + 1);
				this.labelWarning.Location = new Point(this.labelWarning.Location.X, this.EditField29027.Location.Y);
				this.labelWarningDetails.Location = new Point(this.labelWarning.Location.X, this.EditField29027.Location.Y + 18);
				this.pictureBoxAttention2.BackgroundImage = m_ImageAttention;

				this.labelWarning.Text = new Siemens.Automation.Basics.MultiLanguageString("Text_Warning_Inkremental", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
				this.labelWarningDetails.Text = new Siemens.Automation.Basics.MultiLanguageString("Text_Warning_InkrementalDetails", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
				this.Label29023.Text = new Siemens.Automation.Basics.MultiLanguageString("Text_Label29023", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
				this.Label29025.Text = new Siemens.Automation.Basics.MultiLanguageString("Text_Label29025", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();

				// These label replacements use the fixed slots 1, 2, 13 and 14 listed at the array
				// allocation.
				this.PropertyBindings[1].replaceLabelText(new Siemens.Automation.Basics.MultiLanguageString("Text_OptimizeConfigDuration", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString());
				this.PropertyBindings[2].replaceLabelText(new Siemens.Automation.Basics.MultiLanguageString("Text_OptimizeConfigAngleMax", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString());
				this.PropertyBindings[13].replaceLabelText(new Siemens.Automation.Basics.MultiLanguageString("Text_Label29022", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString());
				this.PropertyBindings[14].replaceLabelText(new Siemens.Automation.Basics.MultiLanguageString("Text_Label29028", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString());

				// A value of 0 is not copied, so the designer default of 2 stays. The slider only
				// accepts values from 1 to 35.
				if (EditField29020.Value != 0)
				{
					this.DynamicFactorSlider.Value = System.Convert.ToInt32(EditField29020.Value);
				}
				// Allow value change in slider-event.
				this.DynamicFactorSlider.ValueChanged += new EventHandler(this.DynamicFactorSlider_ValueChanged);
				// The value and enabled handlers are attached only after the slider is preset, so
				// the initial copy does not write back into 29020 or validate it.
				this.EditField29020.ValueChanged += new EventHandler(this.EditField29020_ValueChanged);
				this.EditField29020.EnabledChanged += new EventHandler(this.EditField29020_EnabledChanged);
				this.EditField29023_2.CheckedChanged += new EventHandler(this.EditField29023_2_CheckedChanged);
				this.EditField29023_7.CheckedChanged += new EventHandler(this.EditField29023_7_CheckedChanged);
				this.EditField29027.ValueChanged += new EventHandler(this.EditField29027_ValueChanged);
				this.advancedCheck.Text = this.ConfigObject.ConfigObjectType.GetMultiLanguageString("__G_Cyvetra_V90_PN_AutotuningAdvanced").ToString();
				// Only the height is forced to 18 scaled pixels, and the width keeps its designer
				// value.
				this.advancedCheck.Size = new System.Drawing.Size(advancedCheck.Size.Width, DpiAwarenessHelper.GetScaledValue(18));

				// AdaptVertical runs the base vertical layout first and then puts the warning icon
				// and labels back on the 29027 row with the same offsets as above, so they follow
				// that row wherever it ends up.
				AdaptVertical();

				this.LabelHigh.Text = new Siemens.Automation.Basics.MultiLanguageString("Text_OptimizeConfigHigh", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
				this.LabelLow.Text = new Siemens.Automation.Basics.MultiLanguageString("Text_OptimizeConfigLow", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();


				// SETTING
				IPropertyAdapter setting;
				// The adapter holds the stored state of the advanced checkbox.
				setting = this.getPropertyAdapter("CyvetraV90_AutotuningConfigSetting");
				// Without the setting adapter, initialisation stops here. The advanced toggle, the
				// read-only rules and the slider enable state then stay unwired.
				if (setting == null)
				{
					ResumeLayout();
					return;
				}

				// PropertyValue is unboxed to bool, so the adapter must hold a boxed bool. A null
				// or a value of another type throws here.
				if ((bool)setting.PropertyValue)
				{
					this.advancedCheck.Checked = true;
					this.panelAdvanced.Visible = true;
				}
				else
				{
					this.advancedCheck.Checked = false;
					this.panelAdvanced.Visible = false;
				}
				StateChanged(null, null);
				// The handler is attached after the initial Checked assignment, so restoring the
				// stored setting does not write it back or refresh the property view.
				this.advancedCheck.CheckedChanged += new System.EventHandler(this.advancedCheck_CheckedChanged);

				// Add missing Updates
				EditField29023_2_CheckedChanged(EditField29023_2, null);
				// These events only fire on a change. Calling the handlers once here applies the
				// read-only rules, the slider enable state, the slider value and the angle warning
				// to the values that were just loaded.
				EditField29023_7_CheckedChanged(EditField29023_7, null);
				EditField29020_EnabledChanged(null, null);
				EditField29020_ValueChanged(null, null);
				EditField29027_ValueChanged(null, null);
				// A later change of the motor id re-evaluates the angle warning just as a change
				// of the angle does. The Dispose method removes this subscription.
				this.m_MotId.ValueChangedEvent += new System.EventHandler(this.EditField29027_ValueChanged);
			}

			ResumeLayout();
		}

		/// <summary>
		/// Hides the summary icon and detaches from the summary state. Setting the state to null
		/// lets a later AddOnOffIconicButtons build a new one.
		/// </summary>
		internal override void RemoveOnOffIconicButtons()
		{
			base.RemoveOnOffIconicButtons();

			this.pictureBox2.Visible = false;

			if (this.m_ComparisonState != null)
			{
				this.m_ComparisonState.EventHandler -= this.OnOfflineStateChanged;
			}
			this.m_ComparisonState = null;

			// With the comparison icon hidden, the checkbox moves back to the icon's x position so
			// no gap is left.
			this.advancedCheck.Location = new Point(this.pictureBox2.Location.X, this.advancedCheck.Location.Y);
		}

		/// <summary>
		/// Applies the same warning placement as Initialize, but after the base layout has run.
		/// ResumeLayout(false) records the moves without forcing an immediate layout pass. The
		/// details label takes its x position from labelWarning, so both labels stay left-aligned.
		/// </summary>
		protected override void AdaptVertical()
		{
			base.AdaptVertical();

			SuspendLayout();
			this.pictureBoxAttention2.Location = new Point(this.pictureBoxAttention2.Location.X, this.EditField29027.Location.Y + 1);
			this.labelWarning.Location = new Point(this.labelWarning.Location.X, this.EditField29027.Location.Y);
			this.labelWarningDetails.Location = new Point(this.labelWarning.Location.X, this.EditField29027.Location.Y + 18);
			ResumeLayout(false);
		}

		/// <summary>
		/// Returns early before Initialize has created the bindings. The summary state is built
		/// only on the first call or after a RemoveOnOffIconicButtons, so repeated calls do not
		/// register the handler twice.
		/// </summary>
		internal override void AddOnOffIconicButtons()
		{
			base.AddOnOffIconicButtons();

			if (this.PropertyBindings == null)
			{
				return;
			}

			if (this.m_ComparisonState == null)
			{
				// Slots 3 to 14 are the 29023 bits, the 29025 bits, 29022 and 29028 of the advanced
				// panel. Only their compare icons feed the summary icon that sits next to the advanced checkbox.
				for (int i = 3; i < 15; i++)
				{
					if (this.PropertyBindings[i].CompareIconControl != null)
					{
						// As soon as one slot has a compare icon, the icon is shown and the
						// checkbox moves right by its width plus 2. For example, a 16 px icon
						// places the checkbox at x 18.
						this.m_CompareStateList.Add(this.PropertyBindings[i].CompareIconControl);

						this.pictureBox2.Visible = true;
						this.advancedCheck.Location = new Point(this.pictureBox2.Size.Width + 2, this.advancedCheck.Location.Y);
					}
				}

				// The summary state receives the collected icons and calls OnOfflineStateChanged
				// when their combined state changes. RemoveOnOffIconicButtons removes that handler
				// through the state's EventHandler.
				this.m_ComparisonState = new ComparisonSummaryState(this.m_CompareStateList, this.OnOfflineStateChanged);
				// This sets the summary icon once right away instead of waiting for the first
				// state change.
				this.OnOfflineStateChanged(null, null);
			}
		}
		#region dispose

		/// <summary>
		/// Runs cleanup only when disposing is true, and always hands on to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.m_MotId != null)
				{
					// A new delegate works for removal because delegates with the same target and
					// method compare equal. This drops the subscription added at the end of
					// Initialize.
					this.m_MotId.ValueChangedEvent -= new System.EventHandler(this.EditField29027_ValueChanged);
				}

				this.m_ComparestateNone.Dispose();
				this.m_ComparestateIdentical.Dispose();
				this.m_ComparestateDifferent.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region EventHandler
		/// <summary>
		/// Runs only while m_ComparisonState is set, because it is registered right after the state
		/// is built and removed before the state is cleared. The sender and arguments are ignored.
		/// </summary>
		private void OnOfflineStateChanged(object sender, EventArgs e)
		{
			// Any state other than these three leaves the current icon unchanged.
			switch (m_ComparisonState.CompareState)
			{
				case CompareState.none:
					this.pictureBox2.Image = m_ComparestateNone;
					break;

				case CompareState.different:
					this.pictureBox2.Image = m_ComparestateDifferent;
					break;

				case CompareState.identical:
					this.pictureBox2.Image = m_ComparestateIdentical;
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// The setting adapter is read again on each toggle. It cannot be null here, because this
		/// handler is attached only after Initialize has passed the null check on the same adapter.
		/// </summary>
		private void advancedCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (this.advancedCheck.Checked)
			{
				// The setting and the view are written only when they differ from the checkbox, so
				// the property view is refreshed once per real toggle.
				if (!(bool)this.getPropertyAdapter("CyvetraV90_AutotuningConfigSetting").PropertyValue)
				{
					this.getPropertyAdapter("CyvetraV90_AutotuningConfigSetting").PropertyValue = true;
					this.panelAdvanced.Visible = true;
					((IPropertyViewUpdate)this.PropertyViewControlWrapper).UpdatePropertyView();
				}
			}
			else
			{
				if ((bool)this.getPropertyAdapter("CyvetraV90_AutotuningConfigSetting").PropertyValue)
				{
					this.getPropertyAdapter("CyvetraV90_AutotuningConfigSetting").PropertyValue = false;
					this.panelAdvanced.Visible = false;
					((IPropertyViewUpdate)this.PropertyViewControlWrapper).UpdatePropertyView();
				}
			}
		}

		/// <summary>
		/// Reads slot 13, which holds 29022. An index outside the binding array is caught and
		/// passed to ExceptionHelper instead of leaving the event. The sender is ignored, so
		/// Initialize can call it directly with null arguments.
		/// </summary>
		private void EditField29023_2_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// When 29023 bit 2 is checked, the 29022 field becomes read-only. Bindings in the
				// BAD state are not touched.
				if ((PropertyBindings[13] != null) && (PropertyBindings[13].State != PropertyBinding.state.undeterminated))
				{
					PropertyBindings[13].UIReadOnly = this.EditField29023_2.Checked;
				}
			}
			catch (IndexOutOfRangeException ex)
			{
				ExceptionHelper.handleException(ex);
			}
		}

		/// <summary>
		/// Reads slot 14, which holds 29028. With bit 7 unchecked, the field stays read-only, which
		/// matches the ReadOnly setting it gets from the designer.
		/// </summary>
		private void EditField29023_7_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if ((PropertyBindings[14] != null) && (PropertyBindings[14].State != PropertyBinding.state.undeterminated))
				{
					// The logic is inverted compared with bit 2: the 29028 field is editable only
					// while 29023 bit 7 is checked.
					PropertyBindings[14].UIReadOnly = !this.EditField29023_7.Checked;
				}
			}
			catch (IndexOutOfRangeException ex)
			{
				ExceptionHelper.handleException(ex);
			}
		}

		/// <summary>
		/// Trace: the field holds 8 and the slider moves to 10, so the field is set to 10 and slot
		/// 0 validates it. The field's ValueChanged then sees 10 on both sides and does nothing.
		/// </summary>
		private void DynamicFactorSlider_ValueChanged(object sender, EventArgs e)
		{
			// The comparison stops the loop with EditField29020_ValueChanged. Each handler writes
			// only when the two values differ.
			if (EditField29020.Value != DynamicFactorSlider.Value)
			{
				this.EditField29020.Value = this.DynamicFactorSlider.Value;
				// Validation runs explicitly so that a value set from the slider is committed like
				// a value the user typed.
				this.PropertyBindings[0].EditID_Validated(null, null);
			}
		}

		/// <summary>
		/// Example: with the field enabled and m_bIsReadOnly false, the slider and both end labels
		/// are enabled. With m_bIsReadOnly true, only the labels are enabled.
		/// </summary>
		private void EditField29020_EnabledChanged(object sender, EventArgs e)
		{
			// The slider follows the field's enabled state, but it also stays disabled while the
			// control is read-only.
			this.DynamicFactorSlider.Enabled = (this.EditField29020.Enabled && !this.m_bIsReadOnly);

			// Signal what these sliders really mean.
			this.LabelLow.Enabled = this.EditField29020.Enabled;
			this.LabelHigh.Enabled = this.EditField29020.Enabled;
		}

		/// <summary>
		/// Trace: typing 12 sets the slider to 12, and the slider handler then finds both at 12 and
		/// writes nothing back. Typing 50 leaves the slider where it is.
		/// </summary>
		private void EditField29020_ValueChanged(object sender, EventArgs e)
		{
			// A field value outside the slider range of 1 to 35 is shown only in the field, and
			// the slider keeps its last position.
			if ((EditField29020.Value != this.DynamicFactorSlider.Value) &&
				(EditField29020.Value >= DynamicFactorSlider.Minimum) &&
				(EditField29020.Value <= DynamicFactorSlider.Maximum))
			{
				DynamicFactorSlider.Value = (int)EditField29020.Value;
			}
		}
		/// <summary>
		/// Shared by the 29027 field and the motor id symbol, so it ignores its sender and reads
		/// both values each time. It returns without changing visibility until the motor id has a
		/// value.
		/// </summary>
		private void EditField29027_ValueChanged(object sender, EventArgs e)
		{
			if (m_MotId.CurrentValue == null)
			{
				return;
			}
			// The warning is hidden when the motor id is above 10000 or the angle is at least 720.
			// For example, an id of 5000 with 360 degrees shows it, while the same id with 720
			// degrees hides it.
			if ((((ushort)m_MotId.CurrentValue > 10000)) || (EditField29027.Value >= 720))
			{
				pictureBoxAttention2.Visible = false;
				labelWarning.Visible = false;
				labelWarningDetails.Visible = false;
			}
			else
			{
				pictureBoxAttention2.Visible = true;
				labelWarning.Visible = true;
				labelWarningDetails.Visible = true;
				pictureBoxAttention2.Show();
			}
		}
		#endregion

		/// <summary>
		/// The width is applied in the base class first. Then both warning labels stretch so that
		/// their right edge meets the new width. For example, with a width of 700 and the warning
		/// at left 335 and width 300, delta is 65 and both labels grow by 65.
		/// </summary>
		protected override void AdaptEditControlWith(int width)
		{
			// The base class resizes the edit controls before the warning labels are measured
			// against the new width.
			base.AdaptEditControlWith(width);
			SuspendLayout();
			// Before initialisation there are no bindings, so only the base layout is adapted.
			if (PropertyBindings == null)
			{
				ResumeLayout(false);
				return;
			}
			// A width smaller than the warning's right edge gives a negative delta, so both labels
			// shrink by the same amount.
			if (this.labelWarning != null)
			{
				Rectangle rect = this.labelWarning.Bounds;
				int delta = width - (rect.Left + rect.Width);

				this.labelWarning.Width = this.labelWarning.Width + delta;
				this.labelWarningDetails.Width = this.labelWarningDetails.Width + delta;
			}
			// Unlike AdaptVertical, this passes true, so the pending layout runs at once with the
			// new label widths.
			ResumeLayout(true);
		}

		#region Windows Forms Designer generierter Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutotuningCtl));
			this.advancedCheck = new Siemens.Automation.UI.Controls.CheckBox();
			this.DynamicFactorSlider = new Siemens.Automation.UI.Controls.Slider();
			this.EditField29020 = new Siemens.Automation.UI.Controls.TextBox();
			this.Label29020 = new Siemens.Automation.UI.Controls.Label();
			this.EditField29027 = new Siemens.Automation.UI.Controls.TextBox();
			this.Label29027 = new Siemens.Automation.UI.Controls.Label();
			this.pictureBoxAttention2 = new Siemens.Automation.UI.Controls.PictureBox();
			this.Label29026 = new Siemens.Automation.UI.Controls.Label();
			this.EditField29026 = new Siemens.Automation.UI.Controls.TextBox();
			this.LabelLow = new Siemens.Automation.UI.Controls.Label();
			this.LabelHigh = new Siemens.Automation.UI.Controls.Label();
			this.panelAdvanced = new Siemens.Automation.UI.Controls.Panel();
			this.EditField29022 = new Siemens.Automation.UI.Controls.TextBox();
			this.Label29022 = new Siemens.Automation.UI.Controls.Label();
			this.labelWarning = new Siemens.Automation.UI.Controls.Label();
			this.labelWarningDetails = new Siemens.Automation.UI.Controls.Label();
			this.Label29023 = new Siemens.Automation.UI.Controls.Label();
			this.EditField29023_0 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField29023_1 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField29023_2 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField29023_7 = new Siemens.Automation.UI.Controls.CheckBox();
			this.Label29025 = new Siemens.Automation.UI.Controls.Label();
			this.EditField29025_0 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField29025_1 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField29025_2 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField29025_3 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField29025_4 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField29025_5 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField29028 = new Siemens.Automation.UI.Controls.TextBox();
			this.Label29028 = new Siemens.Automation.UI.Controls.Label();
			this.pictureBox2 = new Siemens.Automation.UI.Controls.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.DynamicFactorSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField29020)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField29027)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAttention2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField29026)).BeginInit();
			this.panelAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EditField29022)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField29028)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// Label29020
			// 
			this.Label29020.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label29020.Location = new System.Drawing.Point(0, 0);
			this.Label29020.Name = "Label29020";
			this.Label29020.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BasicEx;
			this.Label29020.Size = new System.Drawing.Size(175, 18);
			this.Label29020.Style = Siemens.Automation.UI.Controls.LabelStyle.Regular;
			this.Label29020.TabIndex = 0;
			this.Label29020.Text = this.Label29020.Name;
			this.Label29020.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EditField29020
			// 
			this.EditField29020.Location = new System.Drawing.Point(181, 0);
			this.EditField29020.Name = "EditField29020";
			this.EditField29020.ShouldValidateValue = true;
			this.EditField29020.Size = new System.Drawing.Size(80, 18);
			this.EditField29020.TabIndex = 1;
			this.EditField29020.Text = "";
			// 
			// LabelLow
			// 
			this.LabelLow.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.LabelLow.Location = new System.Drawing.Point(302, 0);
			this.LabelLow.Name = "LabelLow";
			this.LabelLow.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BasicEx;
			this.LabelLow.Size = new System.Drawing.Size(63, 18);
			this.LabelLow.TabIndex = 53;
			this.LabelLow.Text = this.LabelLow.Name;
			this.LabelLow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DynamicFactorSlider
			// 
			this.DynamicFactorSlider.AutoSize = false;
			this.DynamicFactorSlider.LargeChange = 1;
			this.DynamicFactorSlider.Location = new System.Drawing.Point(365, 0);
			this.DynamicFactorSlider.Maximum = 35;
			this.DynamicFactorSlider.Minimum = 1;
			this.DynamicFactorSlider.Name = "DynamicFactorSlider";
			this.DynamicFactorSlider.NumberInterval = 1;
			this.DynamicFactorSlider.Size = new System.Drawing.Size(269, 20);
			this.DynamicFactorSlider.TabIndex = 2;
			this.DynamicFactorSlider.Value = 2;
			// 
			// LabelHigh
			// 
			this.LabelHigh.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.LabelHigh.Location = new System.Drawing.Point(635, 0);
			this.LabelHigh.Name = "LabelHigh";
			this.LabelHigh.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BasicEx;
			this.LabelHigh.Size = new System.Drawing.Size(89, 18);
			this.LabelHigh.TabIndex = 54;
			this.LabelHigh.Text = this.LabelHigh.Name;
			// 
			// Label29026
			// 
			this.Label29026.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label29026.Location = new System.Drawing.Point(0, 22);
			this.Label29026.Name = "Label29026";
			this.Label29026.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BasicEx;
			this.Label29026.Size = new System.Drawing.Size(175, 18);
			this.Label29026.Style = Siemens.Automation.UI.Controls.LabelStyle.Regular;
			this.Label29026.TabIndex = 12;
			this.Label29026.Text = this.Label29026.Name;
			this.Label29026.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EditField29026
			// 
			this.EditField29026.Location = new System.Drawing.Point(181, 22);
			this.EditField29026.Name = "EditField29026";
			this.EditField29026.ShouldValidateValue = true;
			this.EditField29026.Size = new System.Drawing.Size(80, 18);
			this.EditField29026.TabIndex = 4;
			this.EditField29026.Text = "";
			// 
			// Label29027
			// 
			this.Label29027.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label29027.Location = new System.Drawing.Point(0, 44);
			this.Label29027.Name = "Label29027";
			this.Label29027.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BasicEx;
			this.Label29027.Size = new System.Drawing.Size(175, 18);
			this.Label29027.Style = Siemens.Automation.UI.Controls.LabelStyle.Regular;
			this.Label29027.TabIndex = 45;
			this.Label29027.Text = this.Label29027.Name;
			this.Label29027.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EditField29027
			// 
			this.EditField29027.Location = new System.Drawing.Point(181, 44);
			this.EditField29027.Name = "EditField29027";
			this.EditField29027.ShouldValidateValue = true;
			this.EditField29027.Size = new System.Drawing.Size(80, 18);
			this.EditField29027.TabIndex = 3;
			this.EditField29027.Text = "";
			// 
			// pictureBoxAttention2
			// 
			this.pictureBoxAttention2.ControlToolTipSupport = null;
			this.pictureBoxAttention2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBoxAttention2.Location = new System.Drawing.Point(311, 45);
			this.pictureBoxAttention2.Name = "pictureBox1";
			this.pictureBoxAttention2.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxAttention2.TabIndex = 41;
			this.pictureBoxAttention2.TabStop = false;
			this.pictureBoxAttention2.Visible = true;
			// 
			// labelWarning
			// 
			this.labelWarning.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.labelWarning.Font = new System.Drawing.Font("Siemens TIA Portal Basic", (float)DpiAwarenessHelper.GetScaledValue(8), FontStyle.Bold, GraphicsUnit.Pixel);
			this.labelWarning.Location = new System.Drawing.Point(335, 44);
			this.labelWarning.Name = "labelWarning";
			this.labelWarning.Size = new System.Drawing.Size(300, 18);
			this.labelWarning.Style = Siemens.Automation.UI.Controls.LabelStyle.Regular;
			this.labelWarning.Text = this.labelWarning.Name;
			this.labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelWarningDetails
			// 
			this.labelWarningDetails.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.labelWarningDetails.Location = new System.Drawing.Point(335, 50);
			this.labelWarningDetails.Name = "labelWarningDetails";
			this.labelWarningDetails.Size = new System.Drawing.Size(300, 54);
			this.labelWarningDetails.Style = Siemens.Automation.UI.Controls.LabelStyle.Regular;
			this.labelWarningDetails.Text = this.labelWarning.Name;
			this.labelWarningDetails.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// advancedCheck
			// 
			this.advancedCheck.AreaRectangle = new System.Drawing.Rectangle(0, 0, 315, 18);
			this.advancedCheck.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.advancedCheck.Location = new System.Drawing.Point(0, 132);
			this.advancedCheck.Name = "advancedCheck";
			this.advancedCheck.ReadOnly = false;
			this.advancedCheck.Size = new System.Drawing.Size(297, 18);
			this.advancedCheck.TabIndex = 5;
			this.advancedCheck.Text = this.advancedCheck.Name;
			// 
			// pictureBox2
			// 
			this.pictureBox2.ControlToolTipSupport = null;
			this.pictureBox2.Location = new System.Drawing.Point(0, 133);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 16);
			this.pictureBox2.TabIndex = 89;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Visible = false;
			// 
			// panelAdvanced
			// 
			this.panelAdvanced.Controls.Add(this.EditField29022);
			this.panelAdvanced.Controls.Add(this.EditField29028);
			this.panelAdvanced.Controls.Add(this.Label29022);
			this.panelAdvanced.Controls.Add(this.Label29028);
			this.panelAdvanced.Controls.Add(this.Label29023);
			this.panelAdvanced.Controls.Add(this.Label29025);
			this.panelAdvanced.Controls.Add(this.EditField29023_0);
			this.panelAdvanced.Controls.Add(this.EditField29023_1);
			this.panelAdvanced.Controls.Add(this.EditField29023_2);
			this.panelAdvanced.Controls.Add(this.EditField29023_7);
			this.panelAdvanced.Controls.Add(this.EditField29025_0);
			this.panelAdvanced.Controls.Add(this.EditField29025_1);
			this.panelAdvanced.Controls.Add(this.EditField29025_2);
			this.panelAdvanced.Controls.Add(this.EditField29025_3);
			this.panelAdvanced.Controls.Add(this.EditField29025_4);
			this.panelAdvanced.Controls.Add(this.EditField29025_5);
			this.panelAdvanced.Location = new System.Drawing.Point(0, 154);
			this.panelAdvanced.Name = "panelAdvanced";
			this.panelAdvanced.Size = new System.Drawing.Size(679, 420);
			this.panelAdvanced.TabIndex = 56;
			// 
			// Label29023
			// 
			this.Label29023.LabelLines = Siemens.Automation.UI.Controls.LabelLine.One;
			this.Label29023.Location = new System.Drawing.Point(70, 10);
			this.Label29023.Name = "Label29023";
			this.Label29023.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BasicEx;
			this.Label29023.Size = new System.Drawing.Size(304, 18);
			this.Label29023.Style = Siemens.Automation.UI.Controls.LabelStyle.Regular;
			this.Label29023.TabIndex = 17;
			this.Label29023.Text = this.Label29023.Name;
			this.Label29023.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EditField29023_0
			// 
			this.EditField29023_0.AreaRectangle = new System.Drawing.Rectangle(0, 0, 322, 18);
			this.EditField29023_0.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField29023_0.Location = new System.Drawing.Point(181, 32);
			this.EditField29023_0.Name = "EditField29023_0";
			this.EditField29023_0.ReadOnly = false;
			this.EditField29023_0.Size = new System.Drawing.Size(304, 18);
			this.EditField29023_0.TabIndex = 18;
			this.EditField29023_0.Text = this.EditField29023_0.Name;
			// 
			// EditField29023_1
			// 
			this.EditField29023_1.AreaRectangle = new System.Drawing.Rectangle(0, 0, 322, 18);
			this.EditField29023_1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField29023_1.Location = new System.Drawing.Point(181, 54);
			this.EditField29023_1.Name = "EditField29023_1";
			this.EditField29023_1.ReadOnly = false;
			this.EditField29023_1.Size = new System.Drawing.Size(304, 18);
			this.EditField29023_1.TabIndex = 19;
			this.EditField29023_1.Text = this.EditField29023_1.Name;
			// 
			// EditField29023_2
			// 
			this.EditField29023_2.AreaRectangle = new System.Drawing.Rectangle(0, 0, 322, 18);
			this.EditField29023_2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField29023_2.Location = new System.Drawing.Point(181, 76);
			this.EditField29023_2.Name = "EditField29023_2";
			this.EditField29023_2.ReadOnly = false;
			this.EditField29023_2.Size = new System.Drawing.Size(304, 18);
			this.EditField29023_2.TabIndex = 20;
			this.EditField29023_2.Text = this.EditField29023_2.Name;
			// 
			// EditField29023_7
			// 
			this.EditField29023_7.AreaRectangle = new System.Drawing.Rectangle(0, 0, 322, 18);
			this.EditField29023_7.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField29023_7.Location = new System.Drawing.Point(181, 98);
			this.EditField29023_7.Name = "EditField29023_7";
			this.EditField29023_7.ReadOnly = false;
			this.EditField29023_7.Size = new System.Drawing.Size(304, 18);
			this.EditField29023_7.TabIndex = 21;
			this.EditField29023_7.Text = this.EditField29023_7.Name;
			// 
			// Label29025
			// 
			this.Label29025.LabelLines = Siemens.Automation.UI.Controls.LabelLine.One;
			this.Label29025.Location = new System.Drawing.Point(70, 160);
			this.Label29025.Name = "Label29025";
			this.Label29025.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BasicEx;
			this.Label29025.Size = new System.Drawing.Size(304, 18);
			this.Label29025.Style = Siemens.Automation.UI.Controls.LabelStyle.Regular;
			this.Label29025.TabIndex = 22;
			this.Label29025.Text = this.Label29025.Name;
			this.Label29025.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EditField29025_0
			// 
			this.EditField29025_0.AreaRectangle = new System.Drawing.Rectangle(0, 0, 322, 18);
			this.EditField29025_0.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField29025_0.Location = new System.Drawing.Point(181, 182);
			this.EditField29025_0.Name = "EditField29025_0";
			this.EditField29025_0.ReadOnly = false;
			this.EditField29025_0.Size = new System.Drawing.Size(304, 18);
			this.EditField29025_0.TabIndex = 23;
			this.EditField29025_0.Text = this.EditField29025_0.Name;
			// 
			// EditField29025_1
			// 
			this.EditField29025_1.AreaRectangle = new System.Drawing.Rectangle(0, 0, 322, 18);
			this.EditField29025_1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField29025_1.Location = new System.Drawing.Point(181, 204);
			this.EditField29025_1.Name = "EditField29025_1";
			this.EditField29025_1.ReadOnly = false;
			this.EditField29025_1.Size = new System.Drawing.Size(304, 18);
			this.EditField29025_1.TabIndex = 24;
			this.EditField29025_1.Text = this.EditField29025_1.Name;
			// 
			// EditField29025_2
			// 
			this.EditField29025_2.AreaRectangle = new System.Drawing.Rectangle(0, 0, 322, 18);
			this.EditField29025_2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField29025_2.Location = new System.Drawing.Point(181, 226);
			this.EditField29025_2.Name = "EditField29025_2";
			this.EditField29025_2.ReadOnly = false;
			this.EditField29025_2.Size = new System.Drawing.Size(304, 18);
			this.EditField29025_2.TabIndex = 25;
			this.EditField29025_2.Text = this.EditField29025_2.Name;
			// 
			// EditField29025_3
			// 
			this.EditField29025_3.AreaRectangle = new System.Drawing.Rectangle(0, 0, 322, 18);
			this.EditField29025_3.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField29025_3.Location = new System.Drawing.Point(181, 248);
			this.EditField29025_3.Name = "EditField29025_3";
			this.EditField29025_3.ReadOnly = false;
			this.EditField29025_3.Size = new System.Drawing.Size(304, 18);
			this.EditField29025_3.TabIndex = 26;
			this.EditField29025_3.Text = this.EditField29025_3.Name;
			// 
			// EditField29025_4
			// 
			this.EditField29025_4.AreaRectangle = new System.Drawing.Rectangle(0, 0, 322, 18);
			this.EditField29025_4.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField29025_4.Location = new System.Drawing.Point(181, 270);
			this.EditField29025_4.Name = "EditField29025_4";
			this.EditField29025_4.ReadOnly = false;
			this.EditField29025_4.Size = new System.Drawing.Size(304, 18);
			this.EditField29025_4.TabIndex = 27;
			this.EditField29025_4.Text = this.EditField29025_4.Name;
			// 
			// EditField29025_5
			// 
			this.EditField29025_5.AreaRectangle = new System.Drawing.Rectangle(0, 0, 322, 18);
			this.EditField29025_5.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField29025_5.Location = new System.Drawing.Point(181, 292);
			this.EditField29025_5.Name = "EditField29025_5";
			this.EditField29025_5.ReadOnly = false;
			this.EditField29025_5.Size = new System.Drawing.Size(304, 18);
			this.EditField29025_5.TabIndex = 28;
			this.EditField29025_5.Text = this.EditField29025_5.Name;
			// 
			// Label29022
			// 
			this.Label29022.LabelLines = Siemens.Automation.UI.Controls.LabelLine.One;
			this.Label29022.Location = new System.Drawing.Point(181, 324);
			this.Label29022.Name = "Label29022";
			this.Label29022.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BasicEx;
			this.Label29022.Size = new System.Drawing.Size(250, 18);
			this.Label29022.Style = Siemens.Automation.UI.Controls.LabelStyle.Regular;
			this.Label29022.TabIndex = 29;
			this.Label29022.Text = this.Label29022.Name;
			this.Label29022.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EditField29022
			// 
			this.EditField29022.Location = new System.Drawing.Point(437, 324);
			this.EditField29022.Name = "EditField29022";
			this.EditField29022.ShouldValidateValue = true;
			this.EditField29022.Size = new System.Drawing.Size(80, 18);
			this.EditField29022.TabIndex = 30;
			this.EditField29022.Text = "";
			// 
			// Label29028
			// 
			this.Label29028.LabelLines = Siemens.Automation.UI.Controls.LabelLine.One;
			this.Label29028.Location = new System.Drawing.Point(181, 354);
			this.Label29028.Name = "Label29028";
			this.Label29028.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BasicEx;
			this.Label29028.Size = new System.Drawing.Size(250, 18);
			this.Label29028.Style = Siemens.Automation.UI.Controls.LabelStyle.Regular;
			this.Label29028.TabIndex = 31;
			this.Label29028.Text = this.Label29028.Name;
			this.Label29028.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EditField29028
			// 
			this.EditField29028.Location = new System.Drawing.Point(437, 354);
			this.EditField29028.Name = "EditField29028";
			this.EditField29028.ReadOnly = true;
			this.EditField29028.ShouldValidateValue = true;
			this.EditField29028.Size = new System.Drawing.Size(80, 18);
			this.EditField29028.TabIndex = 32;
			this.EditField29028.Text = "";
			// 
			// AutotuningCtl
			// 
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.panelAdvanced);
			this.Controls.Add(this.LabelHigh);
			this.Controls.Add(this.LabelLow);
			this.Controls.Add(this.EditField29026);
			this.Controls.Add(this.Label29026);
			this.Controls.Add(this.labelWarning);
			this.Controls.Add(this.labelWarningDetails);
			this.Controls.Add(this.EditField29027);
			this.Controls.Add(this.Label29027);
			this.Controls.Add(this.EditField29020);
			this.Controls.Add(this.Label29020);
			this.Controls.Add(this.DynamicFactorSlider);
			this.Controls.Add(this.advancedCheck);
			this.Controls.Add(this.pictureBoxAttention2);
			this.Name = "AutotuningCtl";
			this.Size = new System.Drawing.Size(679, 397);
			((System.ComponentModel.ISupportInitialize)(this.DynamicFactorSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField29020)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField29027)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAttention2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField29026)).EndInit();
			this.panelAdvanced.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.EditField29022)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EditField29028)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
