using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf
{
    /// <summary>The copy action of the drive and the names of the firmware comparison results.</summary>
    public sealed partial class AcfCyvetraV90
    {
        /// <summary>Results of <see cref="CheckFwVersion(string, string)"/> by name.</summary>
        internal static class FwCompare
        {
            internal const OnlineOfflineResult Equal = OnlineOfflineResult.OnlineEqualOffline;
        }

        /// <summary>
        /// Handles the copy of the drive: the copy carries the parameters, and like a created drive
        /// its telegram takes the clock-sync setting once the telegram items exist (step 9001).
        /// </summary>
        private void OnPaste(object sender, ActionInitEventArgs eventArgs)
        {
            eventArgs.ActionManager.RegisterForStep(9001, UpdateClockSyncAttribute);
        }
    }
}
