/*
 * Creates user controls from string IDs and also acts as an IDlc that holds a working context.
 * CreateUserControl checks its own ID list first and passes unmatched IDs to
 * UpdateUserControlData, which passes its own misses on to EposUserControlData. An ID that none of
 * the three matches yields null. Every control is built with the factory itself as its constructor
 * argument. Attach stores the working context and Detach clears it; creating controls does not
 * read it.
 */
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Parametrization;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.DiDo;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.Alarms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls
{
    /// <summary>
    /// The user control factory class 
    /// </summary>
    public sealed class UserControlFactory : IUserControlFactory, IDlc
    {
        /// <summary>
        /// Set by Attach only when the context is not null, reset to null by Detach, and exposed
        /// through IDlc.WorkingContext.
        /// </summary>
        IWorkingContext m_WorkingContext;

        /// <summary>
        /// Private constructor of the UserControlFactory
        /// </summary>
        private UserControlFactory() { }
        #region IUserControlFactory Members
        /// <summary>
        /// Creates the ui control as IBrowserControl which was passed as userControlId
        /// </summary>
        /// <param name="userControlId"></param>
        /// <returns></returns>
        object IUserControlFactory.CreateUserControl(string userControlId)
        {
            // Stays null only when the whole chain of lookups finds no match.
            object userObject = null;

            // String switches compare IDs exactly and case-sensitively, so a caller's ID must
            // match the case label letter for letter. The labels end in either UserCTL or CTL, and
            // that suffix must match too; CyvetraV90DiagnosticsCTL, for example, has no User
            // before CTL.
            switch (userControlId)
            {
                case "CyvetraV90MotorSelectionUserCTL": // Motor Parameters
                    // Each control receives this factory instance, the same object whose
                    // IDlc.WorkingContext returns the attached context.
                    userObject = new MotorSelectionCtl(this);
                    break;
                case "CyvetraV90MotorBrakeUserCTL": // Motor Parameters
                    userObject = new MotorBrakeCtl(this);
                    break;
                case "CyvetraV90DriveSettingsUserCTL": // Drive Settings
                    userObject = new DriveSettingsCtl(this);
                    break;
                case "CyvetraV90DriveSettingsLimitsUserCTL": // Drive Settings Limits
                    userObject = new DriveSettingsLimitsCtl(this);
                    break;
                case "CyvetraV90ActualValuesUserCTL": // Actual Values
                    userObject = new ActualValuesCtl(this);
                    break;
                case "CyvetraV90Status_ZSW1UserCTL": // Status ZSW1
                    userObject = new Status_ZSW1Ctl(this);
                    break;
                case "CyvetraV90DiagnosticsCTL": // Diagnostics
                    // Unlike the other cases in this switch, this control is named with its
                    // Epos.Diagnostics namespace prefix.
                    userObject = new Epos.Diagnostics.DiagnosticsCtl(this);
                    break;
                case "CyvetraV90AutotuningUserCTL": // Autotuning
                    userObject = new AutotuningCtl(this);
                    break;
                case "CyvetraV90AutotuningExecutionUserCTL": // Autotuning
                    userObject = new AutotuningExecutionCtl(this);
                    break;
                case "CyvetraV90AlarmsUserCTL": //Alarms Control
                    userObject = new AlarmsCtl(this);
                    break;
                default:
                    #region commissioning_Ctl
                    // IDs not listed above fall through to the second list and from there to the
                    // third. The three switches therefore act as one lookup, tried in that order.
                    userObject = UpdateUserControlData(userControlId);
                    #endregion
                    break;
            }
            // Null for an unknown ID, returned to the caller unchanged.
            return userObject;
        }
        #endregion

        /// <summary>
        /// Use the case statement to add new user controls.
        /// If the user control makes use of a user specific WorkingContext, 
        /// assign its workingContext pointer to the IUserControlFactory's workingContext property.
        /// </summary>
        /// <param name="userControlsId"></param>
        /// <returns></returns>
        private object UpdateUserControlData(string userControlsId)
        {
            object userObject = null;
            // Second stage of the lookup: handles ten IDs and forwards every other one to the
            // third stage.
            switch (userControlsId)
            {
                // Store Values to ROM
                case "CyvetraV90RamToRomUserCTL":
                    userObject = new RamToRomCtl(this);
                    break;
                case "CyvetraV90NewStartUserCTL": // New Start
                    userObject = new NewStartCtl(this);
                    break;
                case "CyvetraV90ResetToFactoryUserCTL": // Reset to factory settings
                    userObject = new ResetToFactoryCtl(this);
                    break;
                case "CyvetraV90DriveToCardUserCTL": // Drive to Card
                    userObject = new DriveToCardCtl(this);
                    break;
                case "CyvetraV90CardToDriveUserCTL": // Card to Drive
                    userObject = new CardToDriveCtl(this);
                    break;
                case "CyvetraV90GetControlUserCTL": // Get Control
                    userObject = new GetControlCtl(this);
                    break;
                case "CyvetraV90AlarmsHistoryUserCTL": // Alarms History
                    userObject = new AlarmsHistoryCtl(this);
                    break;
                case "CyvetraV90ClockUserCTL": // Clock
                    userObject = new ClockSettingCtl(this);
                    break;
                case "CyvetraV90MasterControlUserCTL": // Master Control
                    userObject = new MasterControlCtl(this);
                    break;
                case "CyvetraV90DriveControlUserCTL":
                    userObject = new DriveControlCtl(this);
                    break;
                default:
                    // Because the lookup stops at the first match, an ID placed both here and in
                    // an earlier switch would only ever reach the earlier case.
                    userObject = EposUserControlData(userControlsId);
                    break;
            }
            return userObject;
        }

        private object EposUserControlData(string userControlsId)
        {
            // Every branch, including the default, assigns this variable, so it needs no initial
            // value.
            object userObject;
            // Third and last stage, with 22 IDs grouped into regions. IDs that miss here end as
            // null.
            switch (userControlsId)
            {
                #region ControlMode
                case "CyvetraV90ControlModeSelectionUserCTL": // Control Mode Selection
                    // This control is named without a prefix, while every other case in this
                    // switch is written with a UserControls or DiDo namespace prefix.
                    userObject = new ControlModeCtl(this);
                    break;
                #endregion
                #region MechanicalSystem
                // MechanicalSystem
                // MechanicalSystemCtl
                case "CyvetraV90MechanicalSystemCTL": // Mechanical System
                    // The mechanical system, modulo and backlash compensation IDs build controls
                    // from the Epos.MechanicalSystem namespace.
                    userObject = new UserControls.Epos.MechanicalSystem.MechanicalSystemCtl(this);
                    break;
                // ModuloCtl
                case "CyvetraV90ModuloCTL": // Modulo
                    userObject = new UserControls.Epos.MechanicalSystem.ModuloCtl(this);
                    break;
                // BacklashCompensationCtl
                case "CyvetraV90BacklashCompensationCTL": // Backlash Compensation
                    userObject = new UserControls.Epos.MechanicalSystem.BacklashCompensationCtl(this);
                    break;
                #endregion
                #region Limitation
                // TraversingRangeLimitationCtl
                case "CyvetraV90TraversingRangeLimitationCTL": // Traversing Range Limitation
                    // The range, profile and ramp-down time IDs here build controls from the
                    // Epos.Limitation namespace.
                    userObject = new UserControls.Epos.Limitation.TraversingRangeLimitationCtl(this);
                    break;
                // TraversingProfileLimitationCtl
                case "CyvetraV90TraversingProfileLimitationCTL": // Traversing profile Limitation
                    userObject = new UserControls.Epos.Limitation.TraversingProfileLimitationCtl(this);
                    break;
                // RampDownTimeTPLimitationCtl
                case "CyvetraV90RampDownTimeTPLimitationCTL": // Ramp Down Time Traversing Profile
                    userObject = new UserControls.Epos.Limitation.RampDownTimeTPLimitationCtl(this);
                    break;
                #endregion
                #region JOG
                // ConfigureJogSetpoints
                case "CyvetraV90ConfigureJogSetPointsCTL": // Configure JOG Setpoints
                    userObject = new UserControls.Epos.Jog.ConfigureJogSetpointsCtl(this);
                    break;
                #endregion
                #region Referencing
                // ActiveReferencingCtl
                case "CyvetraV90ActiveReferencingCTL": // Active Referencing
                    userObject = new UserControls.Epos.Referencing.ActiveReferencingCtl(this);
                    break;
                // ApproachDirectionCtl
                case "CyvetraV90ApproachDirectionCTL": // Approach Direction
                    userObject = new UserControls.Epos.Referencing.ApproachDirectionCtl(this);
                    break;
                // ApproachVelocityCtl
                case "CyvetraV90ApproachVelocityCTL": // Approach Velocity
                    userObject = new UserControls.Epos.Referencing.ApproachVelocityCtl(this);
                    break;
                // JerkTPLimitationCtl
                case "CyvetraV90JerkTPLimitationCTL": // Jerk Traversing Profile Limitation
                    userObject = new UserControls.Epos.Limitation.JerkTPLimitationCtl(this);
                    break;
                // ReferencingDirectionCtl
                case "CyvetraV90ReferencingDirectionCTL": // Referencing Direction
                    userObject = new UserControls.Epos.Referencing.ReferencingDirectionCtl(this);
                    break;
                // ReferenceApproachVelocityCtl
                case "CyvetraV90ReferenceApproachVelocityCTL": // Reference Approach Velocity
                    userObject = new UserControls.Epos.Referencing.ReferenceApproachVelocityCtl(this);
                    break;
                #endregion
                #region DirectSetpointSpecification
                // DirectSetpointSpecification
                case "CyvetraV90DirectSetpointSpecificationCTL": // Direct Setpoint Specification
                    userObject = new UserControls.Epos.DirectSetpointSpecification.DirectSetpointSpecificationCtl(this);
                    break;
                #endregion
                #region PositionController
                // PositionMonitoringCtl
                case "CyvetraV90PositionMonitoringMenuCTL": // Position Monitoring
                    // The position and standstill monitoring IDs end in MenuCTL, while the
                    // following error monitoring ID below ends in plain CTL, so each suffix must
                    // be copied exactly.
                    userObject = new UserControls.Epos.PositionControllerMonitoring.PositionMonitoringCtl(this);
                    break;

                // StandstillMonitoringCtl
                case "CyvetraV90StandstillMonitoringMenuCTL":
                    userObject = new UserControls.Epos.PositionControllerMonitoring.StandstillMonitoringCtl(this);
                    break;
                // FollowingErrorMonitoringCtl
                case "CyvetraV90FollowingErrorMonitoringCTL": // Following Error Monitoring
                    userObject = new UserControls.Epos.PositionControllerMonitoring.FollowingErrorMonitoringCtl(this);
                    break;
                #endregion
                #region DiDo
                // DigitalInputs
                case "CyvetraV90DigitalInputsUserCTL": // Digital Inputs
                    // The digital input and output controls come from the DiDo namespace rather
                    // than from Epos.
                    userObject = new DiDo.DigitalInputs.DigitalInputsCtl(this);
                    break;
                // DigitalOutput
                case "CyvetraV90DigitalOutputsUserCTL": // Digital Outputs
                    userObject = new DiDo.DigitalOutput.DigitalOutputCtl(this);
                    break;
                #endregion
                #region TraversingBlocks
                case "CyvetraV90TraversingBlocksCTL": // Traversing Blocks
                    userObject = new UserControls.Epos.TraversingBlocks.TraversingBlocksCtl(this);
                    break;
                case "CyvetraV90ProgramTraversingBlocksCTL": // Program Traversing Blocks
                    // The program variant comes from the nested ProgramTraversingBlocks namespace
                    // inside Epos.TraversingBlocks.
                    userObject = new UserControls.Epos.TraversingBlocks.ProgramTraversingBlocks.ProgramTraversingBlocksCtl(this);
                    break;

                #endregion
                default:
                    // Reached only when none of the three stages knows the ID; the null passes
                    // back through both earlier stages unchanged.
                    userObject = null;
                    break;
            }
            return userObject;
        }

        #region IDlc Members
        /// <summary>
        /// Returns false for a null context and keeps whatever context was stored before.
        /// </summary>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            if (workingContext != null)
            {
                m_WorkingContext = workingContext;
                return true;
            }
            else
                return false;
        }
        PreDetachResults IDlc.CanUnload => PreDetachResults.OK;
        /// <summary>
        /// The class is sealed, so the runtime type name is always UserControlFactory.
        /// </summary>
        public string ClassName => GetType().Name;

        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // Returns null instead of a copy, so a request for a clone gets no factory.
            return null;
        }
        void IDlc.Detach()
        {
            // Only the stored context is cleared; CreateUserControl does not read it, so the
            // factory can still create controls.
            m_WorkingContext = null;
        }
        void IDlc.PostAttach()
        {
            // nothing to do
        }

        void IDlc.PreDetach()
        {
            // nothing to do
        }
        /// <summary>
        /// Null before Attach and after Detach.
        /// </summary>
        IWorkingContext IDlc.WorkingContext => m_WorkingContext;
        #endregion
    }
}
