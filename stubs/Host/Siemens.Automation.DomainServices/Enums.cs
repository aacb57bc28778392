// Stand-in for the host framework: small enums and delegates of Siemens.Automation.DomainServices.
namespace Siemens.Automation.DomainServices
{
    public enum OnlineUpdatePriority { Default = 0, ConfigObject = 1, Action = 2, NoContinuousUpdate = 3 }

    public enum TargetOnlineState { Offline = 0, Connected = 2, OnlineTarget = 2, Updating = 3 }

    public enum OnlineCreateMode { InitialisationOnly, Connected, RetrieveIfExistingOrCreateIfConfigured }

    public enum OnlineErrorState
    {
        Good = 0, SuccessFul = 0, NoError = 0, Normal = 0, OnlineOk = 0, ONLINERESULTOK = 0, Done = 0, Processed = 0,
        Undefined = 1, NotFound = 2, NotConnected = 3, TargetNotReachable = 3, OMSFailure = 4, InvalidSource = 5,
        WriteFailed = 6, WrongParameterError = 7, ProfileError = 8, AxisModuleWrong = 9
    }

    public enum ProcessState { Continued = 0 }

    public enum ProgressAnimationType { Progress = 0, NoProgress = 1 }

    public enum LoadType { Download = 0, Upload = 1 }

    public enum LoadMessageStatus
    {
        LoadIfOK = 0, CONFIRMED = 0,
        Warning = 1, APPLICATION_WARNING = 1, Confirm = 1,
        APPLICATION_ERROR = 2
    }

    public delegate bool CheckAgain(ILoadMessage message);
}
