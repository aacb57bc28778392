/*
 * Declares status codes for online commands, a byte-sized data-type code, and a struct that pairs
 * a list of variable containers with symbols sorted by SymbolIdentification.
 */
using System.Collections.Generic;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online
{
    public enum CmdStatus
    {
        RUNNING = 0,
        FAILED = 1,
        SUCCESS = 2,
        ERROR = 3,
        CANCELED = 4
    };

    enum SPS7DataType : byte
    {
        NONE = 0,
        BOOL = 3,
        BITSTRING = 4,
        INT = 5,
        FLOAT = 7,
        OCTETSTRING = 9
    };

    /// <summary>
    /// Both fields are reference types, so they are null in a default instance until assigned.
    /// </summary>
    struct readData
    {
        internal IList<IOamVariableContainer> vcs;
        internal SortedList<SymbolIdentification, Symbol> symbols;
    }
}
