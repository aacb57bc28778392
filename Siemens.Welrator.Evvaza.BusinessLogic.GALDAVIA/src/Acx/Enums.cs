namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
    /// <summary>Drive object types; the values are the DO class numbers of the system description (SD000000.XML).</summary>
    internal enum DOType : uint
    {
        DOALLUNITS = 0,
        DOCONTROLUNIT = 1,
        CONTROLUNIT = DOCONTROLUNIT,
        DOSERVO = 11,
        DRIVEUNIT = DOSERVO,
        DOENC = 300,
        /// <summary>Used as the drive object id of the application (the servo, DO 2), whose r3996 tells a running process.</summary>
        DOAPPLICATION = 2
    }

    /// <summary>Data types of the drive's parameters.</summary>
    internal enum DriveSpecificType : byte
    {
        NONE = 0,
        BOOL = 1,
        BYTE = 2,
        CHAR = 3,
        WORD = 4,
        INT = 5,
        DWORD = 6,
        DINT = 7,
        REAL = 8,
        STRING = 9
    }

    /// <summary>How a parameter's value is shown.</summary>
    internal enum DisplayType
    {
        NONE = 0,
        BICO,
        Binary,
        Decimal,
        HEX,
        STRING,
        ASTERISK
    }

    /// <summary>The access level a parameter is visible at.</summary>
    internal enum DriveAccessLevel
    {
        BOP_ACCESS_NONE = 0,
        NO_BOP_ACCESS,
        BOP_ACCESS_L1,
        BOP_ACCESS_L2,
        BOP_ACCESS_L3,
        BOP_ACCESS_L4,
        BOP_ACCESS_FACTORY,
        HIDDEN_MACRO,
        HIDDEN_DEFAULT
    }

    /// <summary>Motor data of one motor of the motor database (MOTSRM.XML).</summary>
    internal class SpecificMotorData
    {
        internal float kt;
        internal float Imax;
        internal float Nmax;
        internal string MLFB;
    }
}

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online
{
    using System.Collections.Generic;
    using Siemens.Automation.OnlineAccess.OnlineInterface;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

    /// <summary>Byte-sized type codes of the SPS7 protocol.</summary>
    enum SPS7DataType : byte
    {
        NONE = 0,
        BOOL = 3,
        BITSTRING = 4,
        INT = 5,
        FLOAT = 7,
        OCTETSTRING = 9
    };

    /// <summary>The online variable containers of one read with the symbols they fill.</summary>
    struct readData
    {
        internal IList<IOamVariableContainer> vcs;
        internal SortedList<SymbolIdentification, Symbol> symbols;
    }

    /// <summary>Parameter numbers of the control unit's memory and reset control.</summary>
    internal enum DoControlAttrib : uint
    {
        CTRL_START_FACTORY = 9,
        CTRL_FACTORY_PARA = 976,
        CTRL_SAVE_P_DATA = 977,
        CTRL_PP_SD_SAVE_STAT = 3996,
        CTRL_PP_SD_FACTORY_STAT = 3996,
        CTRL_REMOVE_MODULE_STAT = 9400,
        CTRL_CARD_TRANSFER = 804
    }

    /// <summary>Parameter numbers of the application drive object.</summary>
    internal enum AppAttrib : ushort
    {
        APP_STAT1 = 3996
    }

    /// <summary>Error codes of drive commands: a command's steps report the drive's access code, 255 (valid) when it succeeded.</summary>
    internal enum DriveErrorType
    {
        NO_ERROR = 255
    }
}

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online
{
    /// <summary>Parameters of the master control of the drive's control panel.</summary>
    internal enum OnlineSymbols : ushort
    {
        DevGaldaViaABltim3980 = 3980,
        DevGaldaViaABltim3982 = 3982,
        DevGaldaViaABltim3983 = 3983,
        DevGaldaViaABltim3984 = 3984
    }
}

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions
{
    /// <summary>State of the drive, from its operating state, faults and trace.</summary>
    [System.Flags]
    internal enum DriveState
    {
        None = 0,
        Offline = 1,
        Online = 2,
        ReadyTurnOn = 4,
        ReadyToRun = 8,
        Running = 16,
        OperationEnabled = 32,
        Commissioning = 64,
        Fault = 128,
        HasTrace = 256
    }
}

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Helper
{
    /// <summary>Result of comparing online and offline order number or firmware version.</summary>
    internal enum OnlineOfflineResult
    {
        OnlineNeOffline = -4,
        OnlineNotReadable = -3,
        Unused = -2,
        MlfbNotAvailable = -1,
        OnlineEqualOffline = 0,
        UserDecision = 1,
        OnlineIsPlcsim = 2
    }
}

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison
{
    /// <summary>Online against offline value; the smaller value wins in a summary.</summary>
    internal enum CompareState
    {
        different = 0,
        none = 1,
        identical = 2
    }
}
