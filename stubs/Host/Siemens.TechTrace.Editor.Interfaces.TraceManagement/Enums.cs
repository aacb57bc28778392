// Stand-in for the host framework: small enums of Siemens.TechTrace.Editor.Interfaces.TraceManagement.
namespace Siemens.TechTrace.Editor.Interfaces.TraceManagement
{
    public enum TraceJobState { Stop = 0, Run = 1, Trigger = 2, PreTrigger = 3, Complete = 4, Trace_Job_Installing = 5, Trace_Job_Ready = 6 }

    public enum TraceConfigurationSignalTypeCode
    {
        SIEMENS_TRACE_TYPE_NULL = 0,
        SIEMENS_TRACE_TYPE_BOOL = 1, BOOLEAN = 1, Bool = 1, Boolean = 1,
        SIEMENS_TRACE_TYPE_BYTE = 2,
        SIEMENS_TRACE_TYPE_WORD = 3,
        SIEMENS_TRACE_TYPE_INT = 4,
        SIEMENS_TRACE_TYPE_UINT = 5,
        SIEMENS_TRACE_TYPE_DINT = 6,
        SIEMENS_TRACE_TYPE_REAL = 7,
        SIEMENS_TRACE_TYPE_STRING = 8
    }
}
