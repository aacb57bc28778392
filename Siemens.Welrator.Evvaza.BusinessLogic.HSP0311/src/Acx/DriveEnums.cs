namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx
{
    /// <summary>
    /// Drive object type; the value is the drive object id the symbols are kept under
    /// (ISymbols.GetSymbol uses DoId 2 for the servo).
    /// </summary>
    public enum DOType : ushort
    {
        DOSERVO = 2,
        DOENC = 3
    }

    /// <summary>Data type of a drive parameter, from the DataType entry of the description package.</summary>
    public enum DriveSpecificType
    {
        NONE = 0,
        BOOL,
        BYTE,
        CHAR,
        WORD,
        INT,
        DWORD,
        DINT,
        REAL,
        STRING
    }

    /// <summary>How a parameter value is displayed, from the DisplayType entry of the description package.</summary>
    public enum DisplayType
    {
        NONE = 0,
        Decimal,
        HEX,
        Binary,
        BICO,
        STRING,
        ASTERISK
    }

    /// <summary>Access level of a parameter on the operator panel.</summary>
    public enum DriveAccessLevel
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

    /// <summary>How the drive data set was set up; stored as a byte in p141.</summary>
    public enum DDSType : byte
    {
        MANUAL = 0,
        INSTALLED = 1,
        SIMOTION = 2,
        IQENC = 3,
        CSV = 4
    }

}
