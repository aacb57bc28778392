/*
 * Builds drive user controls on request from a string id and holds the working context given to
 * the factory by its host. A caller asks CreateUserControl for an id, and the matching control is
 * constructed with the factory itself passed in, so each control holds a reference to this object
 * and its stored context. The context is set by Attach and cleared by Detach, and WorkingContext
 * returns null outside that span, so Attach needs to come first if a context is to be read through
 * the factory.
 */
using System;

using Siemens.Automation.Basics;

using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Parametrization;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.Alarms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
    /// <summary>
    /// class which creates user controls for drive
    /// </summary>
    public sealed class UserControlFactory : IUserControlFactory, IDlc
    {
        /// <summary>
        /// Written only by Attach, on non-null input, and reset to null by Detach.
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// Private, so no code outside this class can create an instance with new.
        /// </summary>
        private UserControlFactory()
        {
        }

        /// <summary>
        /// Each call builds a fresh control, so two requests for the same id give two distinct
        /// objects. The factory instance, not its context, is what each control receives.
        /// </summary>
        object IUserControlFactory.CreateUserControl(String userControlsId)
        {
            Object createdUserControl;
            // Matching is exact and case-sensitive, so an id with different casing falls to
            // default. A null id also reaches default, since a switch on a null string matches no
            // case.
            switch (userControlsId)
            {
                case "CyvetraV90MotorSelectionUserCTL":
                    createdUserControl = new MotorSelectionCtl(this);
                    break;
                case "CyvetraV90MotorBrakeUserCTL":
                    createdUserControl = new MotorBrakeCtl(this);
                    break;
                case "CyvetraV90DriveSettingsUserCTL":
                    createdUserControl = new DriveSettingsCtl(this);
                    break;
                case "CyvetraV90DriveSettingsLimitsUserCTL":
                    createdUserControl = new DriveSettingsLimitsCtl(this);
                    break;
                case "CyvetraV90ActualValuesUserCTL":
                    createdUserControl = new ActualValuesCtl(this);
                    break;
                case "CyvetraV90Status_ZSW1UserCTL":
                    createdUserControl = new Status_ZSW1Ctl(this);
                    break;
                case "CyvetraV90AutotuningUserCTL":
                    createdUserControl = new AutotuningCtl(this);
                    break;
                case "CyvetraV90AutotuningExecutionUserCTL":
                    createdUserControl = new AutotuningExecutionCtl(this);
                    break;
                case "CyvetraV90AlarmsUserCTL":
                    createdUserControl = new AlarmsCtl(this);
                    break;
                case "CyvetraV90RamToRomUserCTL":
                    createdUserControl = new RamToRomCtl(this);
                    break;
                case "CyvetraV90NewStartUserCTL":
                    createdUserControl = new NewStartCtl(this);
                    break;
                case "CyvetraV90ResetToFactoryUserCTL":
                    createdUserControl = new ResetToFactoryCtl(this);
                    break;
                case "CyvetraV90DriveToCardUserCTL":
                    createdUserControl = new DriveToCardCtl(this);
                    break;
                case "CyvetraV90CardToDriveUserCTL":
                    createdUserControl = new CardToDriveCtl(this);
                    break;
                case "CyvetraV90GetControlUserCTL":
                    createdUserControl = new GetControlCtl(this);
                    break;
                case "CyvetraV90AlarmsHistoryUserCTL":
                    createdUserControl = new AlarmsHistoryCtl(this);
                    break;
                case "CyvetraV90ClockUserCTL":
                    createdUserControl = new ClockSettingCtl(this);
                    break;
                case "CyvetraV90MasterControlUserCTL":
                    createdUserControl = new MasterControlCtl(this);
                    break;
                case "CyvetraV90DriveControlUserCTL":
                    createdUserControl = new DriveControlCtl(this);
                    break;
                default:
                    // Unknown ids yield null rather than an exception, so callers must check the
                    // result before using it.
                    createdUserControl = null;
                    break;
            }
            return createdUserControl;
        }

        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // A null context is refused with false, and any context stored earlier stays in place.
            if (workingContext == null)
            {
                return false;
            }
            else
            {
                m_WorkingContext = workingContext;
                return true;
            }
        }

        PreDetachResults IDlc.CanUnload
        {
            // Always returns the zero value of the PreDetachResults enum, whatever the factory's
            // state.
            get { return default(PreDetachResults); }
        }
        public string ClassName {
            get {
                // Uses the runtime type, and because the class is sealed this is always this
                // class's full name.
                return GetType().FullName;
            }
        }

        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // No copy is made, so callers receive null and must handle it.
            return null;
        }

        void IDlc.Detach()
        {
            // After this, WorkingContext returns null until Attach succeeds again. Controls
            // already created keep their reference to the factory.
            this.m_WorkingContext = null;
        }

        void IDlc.PostAttach()
        {
            // Nothing to do
        }

        void IDlc.PreDetach()
        {
            // Nothing to do
        }

        IWorkingContext IDlc.WorkingContext
        {
            // Null before the first successful Attach and after Detach.
            get { return this.m_WorkingContext; }
        }
    }
}
