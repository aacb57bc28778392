namespace UploadDownload.BO.Siemens.WELRATOR.TM.Services.Lib
{
    /// <summary>
    /// States of the drive's trace as its state parameter (p4705) reports them; any other value means no trace
    /// is running. Case labels of TraceDeviceJobLogic.OnStateChanged, so constants.
    /// </summary>
    internal static class TraceState
    {
        internal const int TRACE_PREPARE = 1;
        internal const int TRACE_WAIT = 2;
        internal const int TRACE_NORMAL = 3;
        internal const int TRACE_RUNNING = 4;
        internal const int TRACE_FINISHED = 5;
    }
}
