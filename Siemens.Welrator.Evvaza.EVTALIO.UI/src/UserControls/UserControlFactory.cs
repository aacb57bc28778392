/*
 * Turns a control identifier string into a new instance of one of eleven user control classes,
 * covering diagnostics, backup and restore, and safety commissioning. It is created as a DLC. The
 * host reaches it through the IUserControlFactory interface, and what comes back is a plain object
 * the caller casts to the control type it expects.
 */
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.BackupRestore;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.Alarms;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.ControlStatusWord;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.DriveEnableSignals;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.SafetyDiagnostics;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.SafetyIntegratedCommissioning;
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls
{
	internal sealed class UserControlFactory : DlcBase, Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IUserControlFactory
	{
		#region ctor

		/// <summary>
		/// The constructor is private, so instances are made by the hosting framework rather than
		/// by callers.
		/// </summary>
		private UserControlFactory()
		{ }

		#endregion

		#region IUserControlFactory Members

		/// <summary>
		/// Because this is an explicit interface implementation, it can only be called through an
		/// IUserControlFactory reference. Each call builds a fresh control, and nothing is cached,
		/// so two calls with the same identifier give two separate instances.
		/// </summary>
		object Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IUserControlFactory.CreateUserControl(string userControlId)
		{
			switch (userControlId)
			{
				// The identifiers are exact, case-sensitive strings; any other identifier throws
				// NotSupportedException with the identifier as message.
				case "AlarmsUserCTL":
					return new AlarmsCtl();
				case "AlarmsHistoryUserCTL":
					return new AlarmsHistoryCtl();
				case "CtrlStatusWrdUserCTL":
					return new ControlStatusWordUserControl();
				case "DriveEnablesUserCTL":
					return new DriveEnablesCtl();
				case "SafetyDiagnosticsUserCTL":
					return new SafetyDiagnosticsCtl();
				case "ChecksumMenuUserCTL":
					return new ChecksumsCtl();
				// From here on the identifiers match the class names. The ones above use a
				// "UserCTL" suffix instead, so renaming a class does not change its identifier.
				case "SaveRAMToEEPROMCtl":
					return new SaveRAMToEEPROMCtl();
				case "RestoreFactorySettingCtl":
					return new RestoreFactorySettingCtl();
				case "LoadFromMemoryCardToDriveCtl":
					return new LoadFromMemoryCardToDriveCtl();
				case "LoadFromDriveToMemoryCardCtl":
					return new LoadFromDriveToMemoryCardCtl();
				case "SafetyIntegratedCommissioningCtl":
					return new SafetyIntegratedCommissioningCtl();
				default:
					// A null identifier matches no case and also ends up here.
					throw new NotSupportedException(userControlId);
			}
		}

		#endregion
	}
}
