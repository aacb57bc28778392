namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Helper
{
    /// <summary>Trigger modes as the pretrigger sees them: free run records at once (the trigger mode Immediately), so it has no pretrigger.</summary>
    internal enum PreTriggerModeEnumeration
    {
        FreeRun = 1
    }
}
