/*
 * Maps user-control id strings to new diagnostics and parametrization controls, and passes itself
 * to each one. It also holds the working context given through the Attach and Detach lifecycle.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics.Alarms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls
{
	/// <summary>
	/// Factory for creating user controls created in HSP0311.
	/// </summary>
	public sealed class UserControlFactory : IUserControlFactory, IDlc
	{
		/// <summary>
		/// Null until Attach receives a non-null context; Detach sets it back to null.
		/// </summary>
		private IWorkingContext m_WorkingContext = null;

		/// <summary>
		/// Private, so code outside this class cannot construct the factory with new.
		/// </summary>
		private UserControlFactory()
		{ }

        #region IUserControlFactory Members
        object IUserControlFactory.CreateUserControl(String userControlsId)
		{
			// Ids are matched exactly and case-sensitively. Each call returns a new instance, and
			// an unknown id returns null instead of throwing.
			switch (userControlsId)
			{
				#region Diagnostics
				case "HSP311Control_Diag_DI_DQ":
					return new Control_Diag_DI_DQ(this);
				case "HSP311Control_Diag_ZSW":
					return new Control_Diag_ZSW(this);
				case "HSP311Control_OperationValues":
					return new Control_OperationValues(this);
				case "HSP311Control_EncoderValues":
					return new Control_Diag_Encoder(this);
				case "HSP311Control_Diag_Temperatures":
					return new Control_Diag_Temperatures(this);
				case "HSP311Control_Alarms":
					return new Control_Alarms(this);
				#endregion

				#region Parametrization
				case "HSP311Control_RFG_Speed":
					return new Control_RFG_Speed(this);
				case "HSP311Control_Brake_Setup":
					return new Control_Brake_Setup(this);
				case "HSP311Control_DrvSetup_Selection":
					return new Control_DrvSetup_Selection(this);
				case "HSP311Control_Reg_BasicSetup":
					return new Control_Reg_BasicSetup(this);
				case "HSP311Control_CommissioningDriveConfig":
					// Several ids map to classes whose names differ from the id, as in this
					// commissioning id.
					return new Control_MeasLoad_Config(this);
				case "HSP311Control_CommissioningDriveOptimization":
					return new Control_MeasLoad_AutoSetup(this);
				case "HSP311Control_CommissioningIdentEncPoles":
					return new Control_Ident_Enc_Poles(this);
				case "HSP311Control_DrvFunc_Drv":
					return new Control_ThermSup_Motor(this);
				case "HSP311Control_DrvFunc_PowOut":
					return new Control_ThermSup_PowOut(this);
				case "HSP311Control_DrvFunc_BreRes":
					return new Control_ThermSup_BreakResistor(this);
				case "HSP311Control_Encoder_Handling":
					return new Control_Encoder_Handling(this);
				#endregion

				default:
					return null;
			}
		}
		#endregion

        #region IDlc Members
        bool IDlc.Attach(IWorkingContext workingContext)
		{
			// A null context is rejected with false and leaves any earlier context in place.
			if (workingContext != null)
			{
				m_WorkingContext = workingContext;
				return true;
			}
			else
			{
				return false;
			}
		}

		PreDetachResults IDlc.CanUnload
		{
			// Always Ok, so this factory never blocks unloading.
			get { return PreDetachResults.Ok; }
		}

        public string ClassName
        {
            // The class is sealed, so this always yields UserControlFactory.
            get { return GetType().Name; }
        }

        IDlc IDlc.Clone(IWorkingContext workingContext)
		{
            // Cloning is not supported; callers always get null.
            return null;
		}

		void IDlc.Detach()
		{
            m_WorkingContext = null;
		}

		void IDlc.PostAttach()
		{
		}

		void IDlc.PreDetach()
		{
		}

		IWorkingContext IDlc.WorkingContext
		{
			get { return m_WorkingContext; }
		}
		#endregion
	}
}
