using System;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online
{
    /// <summary>State flags of the drive, from the status words read by the state observer.</summary>
    [Flags]
    public enum DriveState
    {
        None = 0,
        Offline = 0x1,
        Online = 0x2,
        ReadyTurnOn = 0x4,
        ReadyToRun = 0x8,
        Running = 0x10,
        Fault = 0x20,
        SafetyMsg = 0x40
    }

    /// <summary>Brake type of the motor (p1215); 0 is no brake.</summary>
    public enum E_BRAKE_TYPE : short
    {
        NO_BRAKE = 0
    }

    /// <summary>Motor sensor (encoder) type; 0 is none.</summary>
    public enum E_MOT_SENS_TYPE : short
    {
        NONE = 0
    }

    /// <summary>Thermal sensor type of the motor (p601); IQENC when unknown.</summary>
    public enum E_THERM_TYPE : short
    {
        IQENC = 0
    }

    /// <summary>Who controls the drive: the PLC or the manual control panel (MCP).</summary>
    public enum MCPState
    {
        Unknown = 0,
        PLCControl,
        MCPControl
    }

    /// <summary>Result of a request for or release of the control priority.</summary>
    public enum MCPResult
    {
        Success = 0,
        AlreadyReleased,
        RequestFailed
    }

    /// <summary>Commands of the manual control panel.</summary>
    public enum MCPCommand
    {
        PWR_ON = 0,
        PWR_OFF,
        OFF2,
        OFF3,
        LDM_START,
        LDM_STOP
    }

    /// <summary>State of the pole position (LDM) identification, as the drive reports 0, 1, 2, other.</summary>
    public enum LDMState
    {
        INACTIVE = 0,
        RUN = 1,
        SUCCESS = 2,
        FAILED = 3
    }
}
