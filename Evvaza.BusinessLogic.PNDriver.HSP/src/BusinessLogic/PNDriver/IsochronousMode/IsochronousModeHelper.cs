namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.IsochronousMode
{
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.HwConfiguration.Basics.Utilities;
    using Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.IsochronousMode;

    /// <summary>
    /// Offers helper methods for isochronous mode
    /// </summary>
    public static class IsochronousModeHelper
    {
        /// <summary>
        /// Gets the delay time for the current controller interface submodul, in milliseconds.
        /// </summary>
        /// <param name="controllerInterfaceSubmodule">The controller interface submodule.</param>
        /// <returns>The delay time in milliseconds.</returns>
        public static double GetDelayTimeAsMilliSeconds(IConfigObject controllerInterfaceSubmodule)
        {
            // Stays 0 when no controller or sync domain is found, so the method then returns 0.0
            // ms rather than throwing.
            long delayTime = 0;
            // A null submodule reads as not automatic, so execution falls through to the
            // controller branch below.
            if (GetAutomaticSettingCheckboxValue(controllerInterfaceSubmodule))
            {
                // Automatic is checked --> use delay time from sync domain and convert it to milliseconds
                delayTime = GetDelayTimeFromSyncDomain(controllerInterfaceSubmodule);
            }
            else
            {
                // Automatic unchecked --> use value from CPU
                IConfigObject controller = IsochronHelper.GetCpu(controllerInterfaceSubmodule);
                if (controller != null)
                {
                    AttributeAccessCode attACOk = new AttributeAccessCode();
                    string DELAY_TIME_TAG = "DelayTimeOB61";
                    // Falls back to 0 when the controller has no readable DelayTimeOB61 attribute.
                    delayTime = controller.AttributeAccess.GetAnyAttribute<long>(DELAY_TIME_TAG, attACOk, 0);
                }
            }

            return ConvertDelayTimeToMilliSeconds(delayTime);
        }

        /// <summary>
        /// Determines whether [is automatic setting checkbox value] [the specified controller interface submodule].
        /// </summary>
        /// <param name="controllerInterfaceSubmodule">The controller interface submodule.</param>
        /// <returns>
        ///   <c>true</c> if [is automatic setting checkbox value] [the specified controller interface submodule]; otherwise, <c>false</c>.
        /// </returns>
        private static bool GetAutomaticSettingCheckboxValue(IConfigObject controllerInterfaceSubmodule)
        {
            // A null submodule counts as manual mode, so the caller reads the controller value
            // instead.
            if (controllerInterfaceSubmodule == null)
            {
                return false;
            }

            IConfigObject controller = IsochronHelper.GetCpu(controllerInterfaceSubmodule);
            if (controller == null)
            {
                return false;
            }

            AttributeAccessCode attACOk = new AttributeAccessCode();
            // When the attribute cannot be read, false is returned, which selects manual mode.
            return controller.AttributeAccess.GetAnyAttribute<bool>("DelayTimeAutomaticOB61", attACOk, false);
        }

        private static long GetDelayTimeFromSyncDomain(IConfigObject controllerInterfaceSubmodule)
        {
            // In automatic mode the value comes from the interface's sync domain, not from the
            // controller.
            IConfigObject syncDomainObject = NavigationUtilities.GetSyncDomainOfInterface(controllerInterfaceSubmodule);
            if (syncDomainObject == null)
            {
                return 0;
            }

            AttributeAccessCode attACOk = new AttributeAccessCode();
            // Gives 0 when PnIsoTcaValid is not readable, the same result as having no sync
            // domain.
            return syncDomainObject.AttributeAccess.GetAnyAttribute<long>("PnIsoTcaValid", attACOk, 0);
        }

        private static double ConvertDelayTimeToMilliSeconds(long time)
        {
            // Dividing by 1.0e6 treats the stored value as nanoseconds, so 2,500,000 becomes 2.5
            // ms. The double literal keeps the fractional part that long division would drop.
            return time / 1.0e6;  // convert from nanoseconds to milliseconds
        }
    }
}
