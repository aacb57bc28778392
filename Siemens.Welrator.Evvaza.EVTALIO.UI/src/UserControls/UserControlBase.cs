using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls
{
	internal abstract class UserControlBase : UserControl, ICustomControlInitialize
	{
		private IIconService m_IconService;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.IContainer components;

		/// <summary>
		/// Initialize controls
		/// </summary>
		protected abstract void InitializeControls();

		/// <summary>
		/// ConfigFacade
		/// </summary>
		protected virtual IConfigServiceFacade ConfigFacade { get; set; }

		#region properties

		/// <summary>
		/// Gets the icon service.
		/// </summary>
		/// <value>The icon service.</value>
		protected IIconService IconService
		{
			get
			{
				// The icon service is loaded on first use and cached; if loading returns no
				// IIconService it stays null and loading is retried on the next access.
				return m_IconService ?? (m_IconService =
					       ConfigFacade.WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.IconService") as IIconService);
			}
		}

		#endregion

		#region constructor
		/// <summary>
		/// Constructor
		/// </summary>
		protected UserControlBase()
		{
			// This call is required by the designer.
			InitializeComponent();

			ConfigureUserControl();
		}

		/// <summary>
		/// Configure the user control
		/// </summary>
		protected void ConfigureUserControl()
		{
			AutoSize = true;
		}

		#endregion

		#region ICustomControlInitialize implementation

		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="propertyContainer">The property adapter of the axis object.</param>
		/// <param name="parameters">The parameters to create the user control.</param>
		protected void CreateConfigFacade(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			// The parameters must hold "ConfigObject" and "WorkingContext" entries of the expected
			// types, or the cast fails.
			var configObj = (IConfigBase)parameters["ConfigObject"];
			var workingContext = (IWorkingContext)parameters["WorkingContext"];
			ConfigFacade = new ConfigServiceFacade(configObj, workingContext);
		}

		/// <summary>
		/// Initialize this user control step by step 
		/// </summary>
		/// <param name="propertyContainer">The property adapter of the axis object.</param>
		/// <param name="parameters">The parameters to create the user control.</param>
		void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			if (parameters == null)
			{
				throw new ArgumentNullException(nameof(parameters));
			}

			// The facade has to exist before the editor event is hooked and before the controls
			// are initialized, since both use it.
			CreateConfigFacade(propertyContainer, parameters);

			// This handler is detached in Dispose when the facade and editor are still present.
			ConfigFacade.ActiveEditor.VisibleChanged += ActiveEditor_VisibleChanged;

			InitializeControls();

		}

		/// <summary>
		/// Event when the userControl becomes visible
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void ActiveEditor_VisibleChanged(object sender, EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// ConfigFacade is null if Initialize never ran, so the check keeps Dispose from
			// failing for a control that was never initialized.
			if (ConfigFacade?.ActiveEditor != null)
			{
				ConfigFacade.ActiveEditor.VisibleChanged -= ActiveEditor_VisibleChanged;
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// UserControlBase
			// 
			this.Name = "UserControlBase";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
