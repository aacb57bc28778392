// Stand-in for the host framework: small enums of Siemens.Welrator.SystemDiagnosis.Sdal.
using System;

namespace Siemens.Welrator.SystemDiagnosis.Sdal
{
    public enum OperatingState { UserDefined = 0, Run = 1, Stop = 2, Fault = 3 }

    [Flags]
    public enum ComponentStateDetail { Ok = 1, NotRelevant = 2, InAlarm = 4, Maintenance = 8, Defective = 16 }

    public enum CompareState { CompareIdentical = 0, CompareError = 1 }
}
