/*
 * Shows a group box holding a localized label and a clickable icon that opens the parameterization
 * editor. The constructors build the fixed layout. ICustomControlInitialize.Initialize then sets
 * the label text, places the icon beside the label and wires its click handler. Dispose detaches
 * that handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization;



namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
	/// <summary>
	/// Panel that shows a label and an icon link leading to the parameterization editor.
	/// </summary>
	internal class Control_MeasLoad_Config : UserControlBase, ICustomControlInitialize
	{
		private Siemens.Automation.UI.Controls.Label label_LinkToParameterDlg;
		private Siemens.Automation.UI.Controls.GroupBox box_regConfig;
		private Siemens.Automation.UI.Controls.StatusIconControl linkToParameterDlg;

		internal override int HelpId
		{
			get { return 160004; }
		}


		internal Control_MeasLoad_Config(UserControlFactory factory)
			: base(factory)
		{
			// InitializeComponent runs before BaseInit, so the child controls exist before the
			// base setup runs.
			InitializeComponent();
			BaseInit();
		}


		/// <summary>
		/// Same setup as the factory constructor, but it uses the base class's parameterless
		/// constructor.
		/// </summary>
		internal Control_MeasLoad_Config()
		{
			InitializeComponent();
			BaseInit();
		}


		/// <summary>
		/// Text and the click handler are set only when parameters is non-null. StateChanged still
		/// runs in every case.
		/// </summary>
		void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			// Suspending layout batches the text, size and position changes into one layout pass
			// at ResumeLayout.
			SuspendLayout();

			if (parameters != null)
			{
				baseInitialize(propertyContainer, parameters);


				this.label_LinkToParameterDlg.Text =
														new MultiLanguageString(
																		"Text_DriveConfig_LinkLabel_DriveConfiguration",
																		typeof(GaNResources), null).ToString();

				this.label_LinkToParameterDlg.AutoSize = true;
				// This runs after the text and AutoSize are set, so the icon is placed against the
				// label's text-sized bounds.
				AnchorControl(this.linkToParameterDlg, this.label_LinkToParameterDlg, ContentAlignment.MiddleRight, 5);
				// Attached only when parameters is non-null. Dispose detaches it unconditionally,
				// and removing a handler that was never attached does nothing.
				this.linkToParameterDlg.Click += this.onLinkClicked;
			}

			StateChanged(null, null);
			ResumeLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.linkToParameterDlg.Click -= this.onLinkClicked;
			}
			base.Dispose(disposing);
		}


		private void onLinkClicked(object sender, EventArgs eventArgs)
		{
			NavigateToEditorItem("ParameterizationEditor", "");
		}


		/// <summary>
		/// Group box height is the label's Bottom plus 10: 10 + 32 + 10 = 52 pixels.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Control_MeasLoad_AutoSetup));
			this.box_regConfig = new Siemens.Automation.UI.Controls.GroupBox();
			this.label_LinkToParameterDlg = new Siemens.Automation.UI.Controls.Label();
			this.box_regConfig.SuspendLayout();
			this.box_regConfig.BackColor = ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
			this.box_regConfig.Location = new System.Drawing.Point(13, 0);
			this.label_LinkToParameterDlg.Location = new System.Drawing.Point(20, 10);
			this.label_LinkToParameterDlg.Size = new System.Drawing.Size(500, 32);

			this.linkToParameterDlg = new Siemens.Automation.UI.Controls.StatusIconControl();
			this.linkToParameterDlg.Image = new System.Drawing.Icon(Icons.ICO_PE_Goto, 16, 16).ToBitmap();
			this.linkToParameterDlg.Location = new System.Drawing.Point(550, 10);
			this.box_regConfig.Size = new System.Drawing.Size(1100, this.label_LinkToParameterDlg.Bottom + 10);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

			this.box_regConfig.Controls.Add(this.label_LinkToParameterDlg);
			this.box_regConfig.Controls.Add(this.linkToParameterDlg);
			this.Controls.Add(this.box_regConfig);
			this.Size = new System.Drawing.Size(642, 30);
			this.box_regConfig.ResumeLayout(false);
			this.box_regConfig.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
