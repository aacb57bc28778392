/*
 * A WinForms user control that shows four label and edit-field pairs in rows and binds each pair
 * to a symbol when ICustomControlInitialize.Initialize runs. Either constructor first builds the
 * controls in InitializeComponent, and Initialize then fills a four-slot PropertyBindings array in
 * a fixed order. The edit fields in slots 2 and 3 get Validating handlers: a changed negative
 * value in slot 2, or a changed positive value in slot 3, brings up a confirmation message, and a
 * Yes answer keeps focus in that field. Dispose detaches those handlers before disposing the
 * components.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Parametrization;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using Label = Siemens.Automation.UI.Controls.Label;
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Parametrization
{
	internal class DriveSettingsLimitsCtl : UserControlBase, ICustomControlInitialize
	{
		private TextBox EditField1083;

		private TextBox EditField1086;

		private TextBox EditField1520;

		private TextBox EditField1521;

		private Label Label1083;

		private Label Label1086;

		private Label Label1520;

		private Label Label1521;

		internal override int HelpId
		{
			get
			{
				return 160004;
			}
		}

		internal DriveSettingsLimitsCtl(IUserControlFactory factory)
			: base(factory)
		{
			// DPI scaling is applied before the controls are created, inside one layout
			// suspension.
			SuspendLayout();
			DpiWrapper.ApplyDpiScaling(this);
			InitializeComponent();
			BaseInit();
			ResumeLayout();
		}

		/// <summary>
		/// Unlike the factory constructor, this one applies no DPI scaling and does not suspend
		/// layout.
		/// </summary>
		internal DriveSettingsLimitsCtl()
		{
			InitializeComponent();
			BaseInit();
		}

		void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			SuspendLayout();
			// Without parameters nothing is bound, and the SuspendLayout above is not matched by a
			// ResumeLayout.
			if (parameters != null)
			{
				baseInitialize(propertyContainer, parameters);
				// The index starts at 0 and is pre-incremented, so the bindings fill slots 0 to 3
				// in the order 1083, 1086, 1520, 1521.
				int num = 0;
				// The array has exactly four slots, and the Validating handlers and Dispose index
				// slots 2 and 3 directly.
				base.PropertyBindings = new PropertyBinding[4];
				base.PropertyBindings[num] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1083), Label1083, EditField1083, -1);
				base.PropertyBindings[++num] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1086), Label1086, EditField1086, -1);
				base.PropertyBindings[++num] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1520), Label1520, EditField1520, -1);
				base.PropertyBindings[++num] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1521), Label1521, EditField1521, -1);
				// Indexes 2 and 3 follow the creation order above, so they are the 1520 and 1521
				// bindings; reordering the bindings moves these checks to other fields.
				base.PropertyBindings[2].EditControl.Validating += CheckSign2;
				base.PropertyBindings[3].EditControl.Validating += CheckSign3;
				AdaptVertical();
				// Called with null arguments after the bindings exist, so the field states are set
				// once before the user edits anything.
				StateChanged(null, null);
				ResumeLayout();
			}
		}

		/// <summary>
		/// Validating handler for binding 2. It asks only when the entered value is negative and
		/// differs from the parameter's current value, so leaving an unchanged negative value
		/// raises no prompt. When the user answers Yes, the cancel keeps focus in the field and the
		/// text is selected for re-entry.
		/// </summary>
		private void CheckSign2(object sender, CancelEventArgs e)
		{
			FeedbackAdapter feedbackAdapter = new FeedbackAdapter(base.WorkingContext);
			// The check reads the edit control's decimal Value, not its text.
			decimal value = ((TextBox)base.PropertyBindings[2].EditControl).Value;
			// The entered value is converted to the symbol's data type before comparing. An
			// entered -5 that equals the current value therefore skips the prompt, and
			// short-circuiting means the message box appears only after both earlier tests pass.
			if (value < 0m && !Utilities.EqualValue(base.PropertyBindings[2].Symbol.CurrentValue, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol.ConvertTo(base.PropertyBindings[2].Symbol.DataType, value)) && feedbackAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_OverTorqueCaption", "Text_OverTorque", null, DisplayStrategy.DisplayItemOrText, false) == Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult.Yes)
			{
				// With any answer other than Yes, Cancel stays false and validation goes on with
				// the entered value.
				e.Cancel = true;
				base.PropertyBindings[2].EditControl.Focus();
				((TextBox)base.PropertyBindings[2].EditControl).SelectAll();
			}
		}

		private void CheckSign3(object sender, CancelEventArgs e)
		{
			// Each validation builds a fresh FeedbackAdapter from the working context.
			FeedbackAdapter feedbackAdapter = new FeedbackAdapter(base.WorkingContext);
			decimal value = ((TextBox)base.PropertyBindings[3].EditControl).Value;
			// Mirror of CheckSign2 for binding 3 with the opposite sign: only a positive value
			// that differs from the current value triggers the prompt.
			if (value > 0m && !Utilities.EqualValue(base.PropertyBindings[3].Symbol.CurrentValue, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol.ConvertTo(base.PropertyBindings[3].Symbol.DataType, value)) && feedbackAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_UnderTorqueCaption", "Text_UnderTorque", null, DisplayStrategy.DisplayItemOrText, false) == Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult.Yes)
			{
				e.Cancel = true;
				base.PropertyBindings[3].EditControl.Focus();
				((TextBox)base.PropertyBindings[3].EditControl).SelectAll();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Dispose skips the bindings when Initialize has not filled the array.
				if (base.PropertyBindings != null && base.PropertyBindings[2] != null && base.PropertyBindings[2].EditControl != null)
				{
					base.PropertyBindings[2].EditControl.Validating -= CheckSign2;
				}
				// Each slot is checked separately, so a partly filled array still detaches
				// whichever handler was attached.
				if (base.PropertyBindings != null && base.PropertyBindings[3] != null && base.PropertyBindings[3].EditControl != null)
				{
					base.PropertyBindings[3].EditControl.Validating -= CheckSign3;
				}
				// Both constructors call InitializeComponent, which creates components before
				// Dispose can be reached.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the four rows 22 pixels apart, with labels at x=3 (width 300) and fields at x=309
		/// (width 114), all 18 high. TabIndex runs 0 to 7, alternating label then field down the
		/// rows. Tab order therefore follows TabIndex and not the Controls.Add order.
		/// </summary>
		private void InitializeComponent()
		{
			components = new global::System.ComponentModel.Container();
			new ComponentResourceManager(typeof(DriveSettingsLimitsCtl));
			EditField1520 = new Siemens.Automation.UI.Controls.TextBox();
			Label1520 = new Siemens.Automation.UI.Controls.Label();
			EditField1086 = new Siemens.Automation.UI.Controls.TextBox();
			EditField1083 = new Siemens.Automation.UI.Controls.TextBox();
			Label1086 = new Siemens.Automation.UI.Controls.Label();
			Label1083 = new Siemens.Automation.UI.Controls.Label();
			EditField1521 = new Siemens.Automation.UI.Controls.TextBox();
			Label1521 = new Siemens.Automation.UI.Controls.Label();
			((ISupportInitialize)EditField1520).BeginInit();
			((ISupportInitialize)EditField1086).BeginInit();
			((ISupportInitialize)EditField1083).BeginInit();
			((ISupportInitialize)EditField1521).BeginInit();
			SuspendLayout();
			Label1083.LabelLines = LabelLine.Line2;
			Label1083.Location = new Point(3, 0);
			Label1083.Name = "Label1083";
			Label1083.SchemaType = SchemaType.NoSchema;
			Label1083.Size = new Size(300, 18);
			Label1083.Style = LabelStyle.None;
			Label1083.TabIndex = 0;
			Label1083.Text = Label1083.Name;
			Label1083.TextAlign = ContentAlignment.MiddleRight;
			EditField1083.Location = new Point(309, 0);
			EditField1083.Name = "EditField1083";
			EditField1083.ShouldValidateValue = true;
			EditField1083.Size = new Size(114, 18);
			EditField1083.TabIndex = 1;
			EditField1083.Text = "";
			Label1086.LabelLines = LabelLine.Line2;
			Label1086.Location = new Point(3, 22);
			Label1086.Name = "Label1086";
			Label1086.SchemaType = SchemaType.NoSchema;
			Label1086.Size = new Size(300, 18);
			Label1086.Style = LabelStyle.None;
			Label1086.TabIndex = 2;
			Label1086.Text = Label1086.Name;
			Label1086.TextAlign = ContentAlignment.MiddleRight;
			EditField1086.Location = new Point(309, 22);
			EditField1086.Name = "EditField1086";
			EditField1086.ShouldValidateValue = true;
			EditField1086.Size = new Size(114, 18);
			EditField1086.TabIndex = 3;
			EditField1086.Text = "";
			Label1520.LabelLines = LabelLine.Line2;
			Label1520.Location = new Point(3, 44);
			Label1520.Name = "Label1520";
			Label1520.SchemaType = SchemaType.NoSchema;
			Label1520.Size = new Size(300, 18);
			Label1520.Style = LabelStyle.None;
			Label1520.TabIndex = 4;
			Label1520.Text = Label1520.Name;
			Label1520.TextAlign = ContentAlignment.MiddleRight;
			EditField1520.Location = new Point(309, 44);
			EditField1520.Name = "EditField1520";
			EditField1520.ShouldValidateValue = true;
			EditField1520.Size = new Size(114, 18);
			EditField1520.TabIndex = 5;
			EditField1520.Text = "";
			Label1521.LabelLines = LabelLine.Line2;
			Label1521.Location = new Point(3, 66);
			Label1521.Name = "Label1521";
			Label1521.SchemaType = SchemaType.NoSchema;
			Label1521.Size = new Size(300, 18);
			Label1521.Style = LabelStyle.None;
			Label1521.TabIndex = 6;
			Label1521.Text = Label1521.Name;
			Label1521.TextAlign = ContentAlignment.MiddleRight;
			EditField1521.Location = new Point(309, 66);
			EditField1521.Name = "EditField1521";
			EditField1521.ShouldValidateValue = true;
			EditField1521.Size = new Size(114, 18);
			EditField1521.TabIndex = 7;
			EditField1521.Text = "";
			Controls.Add(EditField1086);
			Controls.Add(Label1083);
			Controls.Add(EditField1521);
			Controls.Add(Label1520);
			Controls.Add(Label1086);
			Controls.Add(EditField1520);
			Controls.Add(Label1521);
			Controls.Add(EditField1083);
			base.Name = "DriveSettingsLimitsCtl";
			base.TabIndex = 2;
			base.Size = new Size(398, 101);
			((ISupportInitialize)EditField1520).EndInit();
			((ISupportInitialize)EditField1086).EndInit();
			((ISupportInitialize)EditField1083).EndInit();
			((ISupportInitialize)EditField1521).EndInit();
			ResumeLayout(false);
		}
	}
}
