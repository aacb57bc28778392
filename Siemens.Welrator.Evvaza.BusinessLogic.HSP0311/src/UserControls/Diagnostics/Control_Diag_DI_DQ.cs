/*
 * Diagnostic panel with two LEDs and their labels, each bound to one bit of the
 * "Id_p722_State_Bits" property. Both constructors build the child controls, and Initialize then
 * creates the two bindings, refreshes the LED and label states and resumes layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.OnlineHelp;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;


namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics
{
	internal class Control_Diag_DI_DQ : UserControlBase, ICustomControlInitialize 
	{
		private LED led_722_0;
		private LED led_722_1;
		private Siemens.Automation.UI.Controls.Label title_722_0;
		private Siemens.Automation.UI.Controls.Label title_722_1;

		#region ICustomControlInitialize Members

		internal override int HelpId
		{
			get { return 160006; }
		}

		internal Control_Diag_DI_DQ(UserControlFactory factory)
			: base(factory)
		{
			InitializeComponent();
			BaseInit();
		}

		internal Control_Diag_DI_DQ()
		{
			InitializeComponent();
			BaseInit();
		}

		/// <summary>
		/// With null parameters no bindings are created, but StateChanged and ResumeLayout still
		/// run.
		/// </summary>
		void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, Siemens.Automation.Basics.NameObjectCollection parameters)
		{
			if (parameters != null)
			{
				baseInitialize(propertyContainer, parameters);

				if (Utilities.IsFeatureSupported(ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS))
					led_722_1.Type = LED_Types.ROUND_LED;
				else
					led_722_1.Type = LED_Types.ROUND_LED;

				// The array holds two bindings: index 0 goes to bit 0 with the first LED and
				// label, and index 1 goes to bit 1 with the second pair.
				PropertyBindingsMDD = new PropertyBindingMDD[2];

				int i = 0;
				PropertyBindingsMDD[i++] = PropertyBindingMDD.CreatePropertyBinding(true, this,
									getPropertyAdapter("Id_p722_State_Bits[0]"), title_722_0, led_722_0, true, -1);
				PropertyBindingsMDD[i++] = PropertyBindingMDD.CreatePropertyBinding(true, this,
									getPropertyAdapter("Id_p722_State_Bits[1]"), title_722_1, led_722_1, true, -1);

				// Runs only after both bindings exist.
				AdaptVertical();
			}

			StateChanged(null, null);//For labels and Leds initial state
			base.ResumeLayout();
		}

		#endregion


		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Stacks the LEDs 22 pixels apart at x 20 and anchors each label to its LED.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_Diag_DI_DQ));
			led_722_0 = new LED();
			title_722_0 = new Siemens.Automation.UI.Controls.Label();
			led_722_1 = new LED();
			title_722_1 = new Siemens.Automation.UI.Controls.Label();
			SuspendLayout();

			// led_722_0
			led_722_0.Location = new Point(20, 0);

			// title_722_0
			InitializeAnchorLabel(title_722_0, led_722_0, ContentAlignment.MiddleRight, 220, 16, 2);

			// led_722_1
			led_722_1.Location = new Point(20, 22);

			// title_722_1
			InitializeAnchorLabel(title_722_1, led_722_1, ContentAlignment.MiddleRight, 220, 16, 2);

			// Control_Diag_DI_DQ
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(led_722_0);
			Controls.Add(title_722_0);
			Controls.Add(led_722_1);
			Controls.Add(title_722_1);
			Name = "Control_Diag_DI_DQ";
			Size = new Size(382, 279);
			ResumeLayout(false);
			PerformLayout();
		}


		#endregion
	}
}
