// Stand-in for the host framework: small enums of Siemens.Automation.CommonServices.
using System;

namespace Siemens.Automation.CommonServices
{
    public enum CommandReturnCodes
    {
        Success = 0, OK = 0, Ok = 0, Successful = 0, HANDLED = 0, Executed = 0, CommandExecuted = 0, NoError = 0, Normal = 0,
        Failure = 1, Failed = 1, FAILED = 1, Error = 1,
        NotExecuted = 2, NotResponsible = 3, NotSupported = 4, ValidationFailed = 5, InProgress = 6
    }

    public enum TargetUndoBehavior
    {
        UndoParticipant = 0, UndoSupported = 0, Recordable = 0,
        NotUndoable = 1, NoUndo = 1, UndoNotSupported = 1, NotRecordable = 1,
        Ignore = 2, Omit = 2,
        Exclusive = 3, FlushAndOmitUndo = 4, TargetIsIndependent = 5, Underlying = 6
    }

    [Flags]
    public enum DisplayStrategy
    {
        AsNeeded = 0, Immediate = 1, BailOut = 2, Comment = 4, ErrorList = 8, ReturnString = 16, MessageBox = 32, MessageBoxEx = 64,
        Dialog = 128, DisplayAsDialog = 128, DisplayItemOrText = 256, OnlyOnePerEventAndApplication = 512, PersistentStatusBar = 1024,
        TaskCard = 2048, Progress = 4096, ONLINEDIAGNOSIS_COUNTING = 8192, ONLINEDIAGNOSIS_DETAILS = 16384
    }
}
