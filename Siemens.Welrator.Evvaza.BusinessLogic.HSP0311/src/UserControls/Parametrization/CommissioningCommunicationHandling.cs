using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI;
using Siemens.Welrator.HwConfiguration;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using System.Threading;
using System.Security.Policy;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    /// <summary>
    /// This class handles all the communication with the drive regarding commissioning.
    /// </summary>
    class CommissioningCommunicationHandling : UserControlBase
    {
        #region Class variables

        #region Telegram 204 PNUs (commissioning)

        #region Commissioning command variables

        /// <summary>
        /// Parameter 8000: 
        /// </summary>
        IPropertyAdapter CmdPropAdapt_EnterCommMode;
        /// <summary>
        /// Parameter 8001: 
        /// </summary>
        IPropertyAdapter CmdPropAdapt_QuitCommMode;
        /// <summary>
        /// Parameter 8002: 
        /// </summary>
        IPropertyAdapter CmdPropAdapt_JobCommMode;

        /// <summary>
        /// Parameter 8003: 
        /// </summary>
        IPropertyAdapter CmdPropAdapt_BlockCount;
        /// <summary>
        /// Parameter 8004: 
        /// </summary>
        IPropertyAdapter CmdPropAdapt_BlockLen;
        /// <summary>
        /// Parameter 8005: 
        /// </summary>
        IPropertyAdapter CmdPropAdapt_CommandID;
        /// <summary>
        /// Parameter 8006: 
        /// </summary>
        IPropertyAdapter CmdPropAdapt_CommandVersion;

        /// <summary>
        /// Parameters 8010ff: additional command parameters
        /// </summary>
        List<IPropertyAdapter> CmdPropAdapt_CmdParam = new List<IPropertyAdapter>();

        /// <summary>
        /// These are the defaults for the standard block: 16 parameters, block version 1. The
        /// constructor raises them when the extended feature flag is present.
        /// </summary>
        int CmdPropAdapt_CmdParamLength = 16;
        int CmdPropAdapt_CmdParamBlockVersion = 1;
        #endregion // Commissioning command variables

        #region Control Parameter DS240 variables
        /// <summary>
        /// Parameter 3240 (Parameter 240 from autotuning). Number of parameters
        /// that are stored in the drive.
        /// </summary>
        IPropertyAdapter DS240_ParamCnt_PropAdapt;

        IList<IPropertyAdapter> m_RegValuesPropList = new List<IPropertyAdapter>();
        
        #region Calculated regulator values
        /// <summary>
        /// 1 additional DS240 value is transferred: 
        /// 30103  speed proportional gain in the factory setting [Nms/rad] 
        /// speed: 			Id_p1460_SpeedContr_PropGain_IBN
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_PropGain_IBN;

        /// <summary>
        /// 30107  speed controller adjustment time in the factory setting [ms] (dynamic response)
        /// speed: 			Id_p1462_SpeedContr_ReAdjustTime_IBN
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_ReAdjustTime_IBN;

        /// <summary>
        /// 10003  q proportional gain [Arms/V] 
        /// current:     Id_p1715_CurrContr_IqPropGain_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_IqPropGain_CSD;

        /// <summary>
        /// 10007  q current control adjustment time T1 equivalent model [ms] 
        /// current:		Id_p1717_CurrContr_IqReAdjustTime_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_IqReAdjustTime_CSD;

        /// <summary>
        /// 10009  d proportional gain [Arms/V] 
        /// current:			Id_p1735_CurrContr_IdPropGain_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_IdPropGain_CSD;

        /// <summary>
        /// 10013  d current control adjustment time T1 equivalent model [ms] 
        /// current:  Id_p1736_CurrContr_IdReAdjustTime_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_IdReAdjustTime_CSD;

        /// <summary>
        /// 12000  resistance internal power unit (phase/phase) [mΩ] 
        /// resistance:	 Id_p372_Motor_Port_Resistor_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_PortResistor_CSD;

        /// <summary>
        /// 12001  resistance motor supply cable (phase/phase) [mΩ] 
        /// resistance:  Id_p352_Motor_Cable_LineResist_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_CableLineResist_CSD;

        /// <summary>
        /// 12002  moment of inertia rotor + encoder [kgcm2] 
        /// inertia:  Id_p341_Motor_Rotor_Inertia_Moment_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_RotorInertiaMoment_CSD;

        /// <summary>
        /// Setting for feedforward control in the NC [kgcm2]
        /// parameter: Id_p1496_Feed_Forward_Inertia_Moment_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_ForwardInertiaMoment_CSD;

        /// <summary>
        /// parameter: Id_p1399_Viscose_Friction_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_ViscoseFriction_CSD;

        /// <summary>
        /// parameter: Id_p2725_gear_inertia_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_GearInertiaMoment_CSD;

        /// <summary>
        /// parameter: Id_p1398_Motor_Load_MomentInertia_CSD
        /// </summary>
        IPropertyAdapter RegParamPropAdapt_LoadMomentInertia_CSD;

        #endregion // Calculated regulator values

        /// <summary>
        /// Parameter 967: control word
        /// </summary>
        IPropertyAdapter PropAdapt_Id_p967_ZSW1_SwitchOnInhibited;
        #endregion // Control Parameter DS240 variables

        #endregion // Telegram 204 PNUs (commissioning)

        // at the start of certain jobs it is required to wait for a pulse edge of a command.
        // this constant define the time the Thread is going to sleep until the edge has to be present.
        const int m_EdgeWaitTimeMs = 300;

        CommissioningFunction m_CurrentActiveCommFunction;
        /// <summary>
        /// Holds the last measurement job sent. Acknowledge resets it to NoCommand.
        /// </summary>
        CommissioningJob m_currentJob;

        /// <summary>
        /// Set only in the constructor. It decides the parameter block size for the lifetime of the
        /// instance.
        /// </summary>
        bool m_Feature_OBT_Available = false;

        int nDbgCtr;
        #endregion // Class variables

        #region Class properties
        /// <summary>
        /// Redefinition of HelpId.
        /// </summary>
        internal override int HelpId
        {
            get { return 160004; }
        }

        public CommissioningFunction CurrentActiveFunction
        {
            get { return m_CurrentActiveCommFunction; }
            set { m_CurrentActiveCommFunction = value; }
        }
        #endregion // Class properties

        #region Class functions
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="propertyContainer">Property container</param>
        /// <param name="parameters">Additional parameters</param>
        public CommissioningCommunicationHandling(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            base.baseInitialize(propertyContainer, parameters);

            // Bit 19 (value 524288) of the servo flags feature marks the extended parameter block.
            // Both conditions must hold, because the value is only read when the feature is
            // supported.
            if (   Utilities.IsFeatureSupported(ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS)
                && (Utilities.GetFeatureValue(ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS) & 524288L) > 0L)
            {
                m_Feature_OBT_Available = true;
            }

            if (m_Feature_OBT_Available)
            {
                // The extended block has 40 command parameters instead of 16 and uses block
                // version 2. These must be set before the parameter adapters are created below,
                // since that loop runs to this length.
                CmdPropAdapt_CmdParamLength = 40;
                CmdPropAdapt_CmdParamBlockVersion = 2;
            }

            DS240_ParamCnt_PropAdapt = getPropertyAdapter("DR240_Length");
            // The list order is the order used for the write. The count adapter comes first and
            // the thirteen value adapters follow it.
            m_RegValuesPropList.Add(DS240_ParamCnt_PropAdapt);

            RegParamPropAdapt_PropGain_IBN = getPropertyAdapter("Id_p1460_SpeedContr_PropGain_IBN");
            m_RegValuesPropList.Add(RegParamPropAdapt_PropGain_IBN);

            RegParamPropAdapt_ReAdjustTime_IBN = getPropertyAdapter("Id_p1462_SpeedContr_ReAdjustTime_IBN");
            m_RegValuesPropList.Add(RegParamPropAdapt_ReAdjustTime_IBN);

            RegParamPropAdapt_IqPropGain_CSD = getPropertyAdapter("Id_p1715_CurrContr_IqPropGain_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_IqPropGain_CSD);

            RegParamPropAdapt_IqReAdjustTime_CSD = getPropertyAdapter("Id_p1717_CurrContr_IqReAdjustTime_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_IqReAdjustTime_CSD);

            RegParamPropAdapt_IdPropGain_CSD = getPropertyAdapter("Id_p1735_CurrContr_IdPropGain_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_IdPropGain_CSD);

            RegParamPropAdapt_IdReAdjustTime_CSD = getPropertyAdapter("Id_p1736_CurrContr_IdReAdjustTime_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_IdReAdjustTime_CSD);

            RegParamPropAdapt_PortResistor_CSD = getPropertyAdapter("Id_p372_Motor_Port_Resistor_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_PortResistor_CSD);

            RegParamPropAdapt_CableLineResist_CSD = getPropertyAdapter("Id_p352_Motor_Cable_LineResist_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_CableLineResist_CSD);

            RegParamPropAdapt_ForwardInertiaMoment_CSD = getPropertyAdapter("Id_p1496_Feed_Forward_Inertia_Moment_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_ForwardInertiaMoment_CSD);

            RegParamPropAdapt_ViscoseFriction_CSD = getPropertyAdapter("Id_p1399_Viscose_Friction_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_ViscoseFriction_CSD);

            RegParamPropAdapt_RotorInertiaMoment_CSD = getPropertyAdapter("Id_p341_Motor_Rotor_Inertia_Moment_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_RotorInertiaMoment_CSD);

            RegParamPropAdapt_GearInertiaMoment_CSD = getPropertyAdapter("Id_p2725_gear_inertia_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_GearInertiaMoment_CSD);

            RegParamPropAdapt_LoadMomentInertia_CSD = getPropertyAdapter("Id_p1398_Motor_Load_MomentInertia_CSD");
            m_RegValuesPropList.Add(RegParamPropAdapt_LoadMomentInertia_CSD);

            #region Commissioning command variables
            // Parameter 8000: shall enter commissioning mode
            CmdPropAdapt_EnterCommMode = getPropertyAdapter("Id_p8000_DR204_Cmd_EnterCommissioningMode");

            // Parameter 8001: shall quit commissioning mode
            CmdPropAdapt_QuitCommMode = getPropertyAdapter("Id_p8001_DR204_Cmd_QuitCommissioningMode");

            // Parameter 8002: command is valid in commissioning mode
            CmdPropAdapt_JobCommMode = getPropertyAdapter("Id_p8002_DR204_Cmd_JobCommissioningMode");

            // Parameter 8003: block count
            CmdPropAdapt_BlockCount = getPropertyAdapter("Id_p8003_DR204_Cmd_JobCommissioningMode_BlockCount");

            // Parameter 8004: block length
            CmdPropAdapt_BlockLen = getPropertyAdapter("Id_p8004_DR204_Cmd_JobCommissioningMode_BlockLen");

            // Parameter 8005: command ID
            CmdPropAdapt_CommandID = getPropertyAdapter("Id_p8005_DR204_Cmd_JobCommissioningMode_Command");

            // Parameter 8006: command version
            CmdPropAdapt_CommandVersion = getPropertyAdapter("Id_p8006_DR204_Cmd_JobCommissioningMode_CommandVersion");
            
            // Parameter 8010ff: additional command parameters.
            for (int i = 0; i < CmdPropAdapt_CmdParamLength; i++)
            {
                // Each index i maps to the array instance Id_p8010_DR204_CmdParamInst[i]. The list
                // order defines which slot each entry of ParamList fills.
                CmdPropAdapt_CmdParam.Add(getPropertyAdapter(string.Format("Id_p8010_DR204_CmdParamInst[{0}]", i)));
            }
            #endregion // Commissioning command variables

        }
        #endregion // Constructor

        public CommissioningJob GetCurrentJob()
        {
            return m_currentJob;
        }

        /// <summary>
        /// This function reads the current value of "Switch On Inhibited" from the connected device.
        /// </summary>
        /// <returns></returns>
        public bool IsSwitchOnInhibited()
        {
            // The adapter for bit 6 of ZSW1 is looked up again on every call. The value is cast to
            // bool, so the property must hold a boolean.
            PropAdapt_Id_p967_ZSW1_SwitchOnInhibited = getPropertyAdapter("Id_967_ZSW1_Bits[6]");
            return (bool)PropAdapt_Id_p967_ZSW1_SwitchOnInhibited.PropertyValue;
        }

        protected void WriteDebug(String a_String)
        {
            // Only counts calls; the text itself is discarded.
            nDbgCtr++;
        }

        /// <summary>
        /// Sends a feedback message whose text is taken from the multi-language resources.
        /// </summary>
        /// <param name="a_MultiLangTextID">Resource id of the message text.</param>
        /// <param name="a_FeedbackType">Feedback type of the message.</param>
        private void SendFeedbackMessageMultiLanguage(string a_MultiLangTextID, int a_FeedbackType)
        {
            // get object for interaction
            SendFeedbackMessage(new MultiLanguageString(a_MultiLangTextID, typeof(GaNResources)).ToString(), a_FeedbackType);
        }
        private void SendFeedbackMessage(string a_MessageText, int a_FeedbackType)
        {
            // The feedback is raised through the configuration object that belongs to this
            // control's core object, using the generic method-call mechanism.
            IConfigBase cfg = ((IConfigObject)ConfigObject.AttributeAccess).ConfigObject;
            ICoreObject delegCoreObj = this.ConfigObject.CoreObject;
            IConfigBase delegCfgBase = cfg.EvvazaBasicsFacade.GetConfigObject(delegCoreObj);

            IMethodData methodData = delegCfgBase.EvvazaBasicsFacade.CreateMethodData();
            methodData.Name = "SendFeedbackMessage";
            methodData.Arguments.Add("feedbackType", a_FeedbackType);
            methodData.Arguments.Add("formatstring", a_MessageText);

            delegCfgBase.BaseActions.CallMethod(methodData);
            WriteDebug(a_MessageText);
        }

        /// <summary>
        /// Sends the complete set of calculated regulator parameters (DS240) to the device.
        /// </summary>
        /// <param name="a_NewDS240Params">The calculated parameters.</param>
        public void SendCompleteRegulatorParametersToDevice(AllOBTParams a_NewDS240Params)
        {
            RegParamPropAdapt_PortResistor_CSD.PropertyValue = a_NewDS240Params.ResistanceParams.P372_PortResistance;
            RegParamPropAdapt_CableLineResist_CSD.PropertyValue = a_NewDS240Params.ResistanceParams.P352_LineResistance;
            RegParamPropAdapt_IqPropGain_CSD.PropertyValue = a_NewDS240Params.AllRegParams.CurrentRegResult.P1715_PropGain_q;
            RegParamPropAdapt_IqReAdjustTime_CSD.PropertyValue = a_NewDS240Params.AllRegParams.CurrentRegResult.P1717_AdjustTime_q;
            RegParamPropAdapt_IdPropGain_CSD.PropertyValue = a_NewDS240Params.AllRegParams.CurrentRegResult.P1735_PropGain_d;
            RegParamPropAdapt_IdReAdjustTime_CSD.PropertyValue = a_NewDS240Params.AllRegParams.CurrentRegResult.P1736_AdjustTime_d;

            RegParamPropAdapt_ViscoseFriction_CSD.PropertyValue = a_NewDS240Params.InertiaParams.P1399_ViscoseFriction_Nm_min;
            RegParamPropAdapt_RotorInertiaMoment_CSD.PropertyValue = a_NewDS240Params.InertiaParams.P341_RotorInertia_kgcm2;
            RegParamPropAdapt_GearInertiaMoment_CSD.PropertyValue = a_NewDS240Params.InertiaParams.P2725_GearInertia_kgcm2;
            RegParamPropAdapt_LoadMomentInertia_CSD.PropertyValue = a_NewDS240Params.InertiaParams.P1398_LoadInertia_kgcm2;
            RegParamPropAdapt_PropGain_IBN.PropertyValue = a_NewDS240Params.AllRegParams.SpeedRegResult.P1460_PropGain;
            RegParamPropAdapt_ReAdjustTime_IBN.PropertyValue = a_NewDS240Params.AllRegParams.SpeedRegResult.P1462_AdjustTime_ms;
            RegParamPropAdapt_ForwardInertiaMoment_CSD.PropertyValue = a_NewDS240Params.InertiaParams.P1496_ForwardInertia;

            // The count of 13 matches the thirteen values assigned above, which are every entry in
            // m_RegValuesPropList after the count itself.
            DS240_ParamCnt_PropAdapt.PropertyValue = 13; // standard length

            if (SymbolWriter != null)
            {
                // The count adapter is the first entry in m_RegValuesPropList, so it is written
                // together with the values in a single call. Without a SymbolWriter, the values
                // are only set locally and nothing reaches the drive.
                SymbolWriter.WriteSync(m_RegValuesPropList);
            }
        }

        /// <summary>
        /// Writes the commissioning command struct to the device.
        /// </summary>
        /// <param name="EnterCmd">Enter commissioning mode.</param>
        /// <param name="QuitCmd">Quit commissioning mode.</param>
        /// <param name="JobCmd">Execute a job in commissioning mode.</param>
        /// <param name="a_CommJobCmd">The job to be executed.</param>
        /// <param name="ParamList">Additional command parameters.</param>
        public void SendCommissioningCommandStruct(bool EnterCmd, bool QuitCmd, bool JobCmd, CommissioningJob a_CommJobCmd = CommissioningJob.commJob_NoCommand, List<uint> ParamList = null)
        {
            #region Write commissioning command struct to target
            CmdPropAdapt_EnterCommMode.PropertyValue = EnterCmd;
            CmdPropAdapt_QuitCommMode.PropertyValue = QuitCmd;
            CmdPropAdapt_JobCommMode.PropertyValue = JobCmd;
            #region Commissioning command variable variation

            // The job enum value is sent directly as the command ID, so the enum's numeric values
            // must match what the drive expects.
            CmdPropAdapt_CommandID.PropertyValue = Convert.ToUInt16(a_CommJobCmd);

            switch (a_CommJobCmd)
            {
                case CommissioningJob.commJob_NoCommand:
                case CommissioningJob.commJob_SetTrcSegmentIx:
                case CommissioningJob.commJob_DetectPoleAndEnc:
                case CommissioningJob.commJob_ResistorDetection:
                case CommissioningJob.commJob_SysRepDetection:
                                        
                    // Only these jobs carry a parameter block; every other job sends block count,
                    // length and version as 0.
                    CmdPropAdapt_BlockCount.PropertyValue = Convert.ToUInt16(1);
                    // Block length is the parameter count times 4 bytes plus a 6-byte header: 16
                    // parameters give 70, 40 parameters give 166.
                    CmdPropAdapt_BlockLen.PropertyValue = Convert.ToUInt16(CmdPropAdapt_CmdParamLength*4 + 6);// Parameters (new 40 instead of old 16)
                    CmdPropAdapt_CommandVersion.PropertyValue = Convert.ToUInt16(CmdPropAdapt_CmdParamBlockVersion); // Parameters block version
                    break;
                default:
                    CmdPropAdapt_BlockCount.PropertyValue = Convert.ToUInt16(0);
                    CmdPropAdapt_BlockLen.PropertyValue = Convert.ToUInt16(0);
                    CmdPropAdapt_CommandVersion.PropertyValue = Convert.ToUInt16(0); 
                    break;
            }            
            #endregion

            IList<IPropertyAdapter> PropAdaptList = new List<IPropertyAdapter>();
            PropAdaptList.Add(CmdPropAdapt_EnterCommMode);
            PropAdaptList.Add(CmdPropAdapt_QuitCommMode);
            PropAdaptList.Add(CmdPropAdapt_JobCommMode);
            PropAdaptList.Add(CmdPropAdapt_CommandID);

            PropAdaptList.Add(CmdPropAdapt_BlockCount);
            PropAdaptList.Add(CmdPropAdapt_BlockLen);
            PropAdaptList.Add(CmdPropAdapt_CommandVersion);

            // Only the first ParamList.Count parameter slots are written. A null list writes none.
            // The list must not hold more entries than CmdPropAdapt_CmdParam, which has 16 or 40,
            // or indexing throws.
            for (int i=0; i < ((ParamList!=null)? ParamList.Count : 0);i++)
            {
                // Slots beyond the list keep whatever value they held before, but they are not
                // added to the write, so the drive does not receive them again.
                CmdPropAdapt_CmdParam[i].PropertyValue = ParamList[i];
                PropAdaptList.Add(CmdPropAdapt_CmdParam[i]);
            }

            if (SymbolWriter != null)
            {
                SymbolWriter.WriteSync(PropAdaptList);
            }
            #endregion // Write commissioning command struct to target
        }

        public void ResetCommissioningCommands()
        {
            // All command bits are cleared first, so that the next command arrives at the drive as
            // a new edge. The sleep gives the drive m_EdgeWaitTimeMs (300 ms) to see the cleared
            // state.
            SendCommissioningCommandStruct(false, false, false, CommissioningJob.commJob_NoCommand);
            Thread.Sleep(m_EdgeWaitTimeMs);
        }

        /// <summary>
        /// Commissioning mode is required to start measurings.
        /// </summary>
        public void EnterCommissioningMode()
        {
            // Resetting before setting the enter bit makes sure the drive sees a rising edge even
            // if the bit was already set.
            ResetCommissioningCommands();
            SendCommissioningCommandStruct(true, false, false);
        }

        /// <summary>
        /// Commissioning mode must be quit after all measurings to put drive
        /// back to normal operation.
        /// </summary>
        public void QuitCommissioningMode()
        {
            // Resetting first gives the quit bit a rising edge, just as when entering
            // commissioning mode.
            ResetCommissioningCommands();
            SendCommissioningCommandStruct(false, true, false);
        }

        /// <summary>
        /// Sends a job to the drive in commissioning mode (only when online).
        /// </summary>
        /// <param name="a_CommJobCmd">The job to be executed</param>
        /// <param name="a_Parameters">Parameters</param>
        public void JobCommissioningMode(CommissioningJob a_CommJobCmd, List<uint> a_Parameters = null)
        {

            // When offline, nothing is sent and m_currentJob keeps its previous value.
            if(IsOnline == false)
            {
                return;
            }

            // Every job is preceded by a reset, so each call blocks for at least 300 ms.
            ResetCommissioningCommands();

            switch (a_CommJobCmd)
            {
                // NoCommand also leaves m_currentJob unchanged. A job value without a case here
                // sends nothing beyond the reset.
                case CommissioningJob.commJob_NoCommand:
                    SendCommissioningCommandStruct(false, false, true, a_CommJobCmd);
                    break;
                case CommissioningJob.commJob_Acknowledge:
                    SendCommissioningCommandStruct(false, false, true, a_CommJobCmd);
                    //we don't wait for an edge in the acknowledge state, this is handled by the actual state machine.
                    m_currentJob = CommissioningJob.commJob_NoCommand;
                    break;

                // SetTrcSegmentIx does not change m_currentJob, so the measurement job that was
                // tracked before stays current.
                case CommissioningJob.commJob_SetTrcSegmentIx:
                    SendCommissioningCommandStruct(false, false, true, a_CommJobCmd, a_Parameters);
                    break;

                case CommissioningJob.commJob_DetectPoleAndEnc:
                    SendCommissioningCommandStruct(false, false, true, a_CommJobCmd, a_Parameters);
                    m_currentJob = a_CommJobCmd;
                    break;

                case CommissioningJob.commJob_ResistorDetection:
                    // Resistor detection sends no parameters, so no parameter slots are written,
                    // although its header still declares the full block.
                    SendCommissioningCommandStruct(false, false, true, a_CommJobCmd);
                    m_currentJob = a_CommJobCmd;
                    break;

                case CommissioningJob.commJob_SysRepDetection:
                    SendCommissioningCommandStruct(false, false, true, a_CommJobCmd, a_Parameters);
                    m_currentJob = a_CommJobCmd;
                    break;

            }
        }

        #endregion // Class functions
    }

    #region Helper
    /// <summary>
    /// Helps with formatting WELRATOR parameters in CSV files.
    /// </summary>
    public class ParameterHelper
    {
        #region Variables
        readonly int m_pnu;
        readonly double m_value;
        readonly string m_unit;
        #endregion

        #region Constructor
        public ParameterHelper(int pnu, double value, string unit)
        {
            m_pnu = pnu;
            m_value = value;
            m_unit = unit;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Converts the given Parameter to p-String (WELRATOR notation).
        /// </summary>
        /// <returns></returns>
        public string getParameterString()
        {
            // the last ';' is replaced by cell position marker!
            return ";;p" + m_pnu.ToString()+";"+m_value.ToString(new CultureInfo("de-DE")) + ";" +m_unit;
        }
        #endregion
    }

    #endregion
}
