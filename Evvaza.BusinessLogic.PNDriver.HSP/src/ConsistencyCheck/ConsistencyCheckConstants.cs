namespace Evvaza.BusinessLogic.PNDriver.HSP.ConsistencyCheck
{
    /// <summary>
    /// This class is used to hold strings as constants for Consistency check module.
    /// </summary>
    internal static class ConsistencyCheckConstants
    {
        /// <summary>
        /// Not allowed subtype Warning corresponding to corresponding message id
        /// </summary>
        internal const string s_NotAllowedSubtypeConsistencyWarning = "NotAllowedSubtypeConsistencyWarning";

        /// <summary>
        /// Not allowed subtype Error corresponding to corresponding message id
        /// </summary>
        internal const string s_NotAllowedSubtypeConsistencyError = "NotAllowedSubtypeConsistencyError";

        /// <summary>
        /// The PNDriver Error corresponding to corresponding message id
        /// </summary>
        internal const string s_ErrorMessage = "CC_NOT_ALLOWED_WHEN_MODULE_WITH_PLUGGED_WITH_PNDRIVER";

        /// <summary>
        /// The PNDriver Warning corresponding to corresponding message id
        /// </summary>
        internal const string s_WarningMessage = "CC_NOT_ALLOWED_WHEN_MODULE_WITH_PLUGGED_WITH_WARNING_PNDRIVER";

        /// <summary>
        /// The PNDriver Error corresponding to corresponding message id
        /// </summary>
        internal const string s_DeviceErrorMessage = "CC_INTEGRATED_IDEVICE_NOT_ALLOWED";

        /// <summary>
        /// The PNDriver Error corresponding to corresponding message id
        /// </summary>
        internal const string s_NoInterfaceErrorMessage = "CC_PNDRIVER_NO_INTERFACE";

        /// <summary>
        /// Not allowed PrioritizedStartup Error corresponding to corresponding message id
        /// </summary>
        internal const string s_NotAllowedPrioritizedStartupConsistencyError = "CC_NOT_ALLOWED_PRIORITIZED_STARTUP_ERROR_PNDRIVER";

        /// <summary>
        /// Not allowed PrioritizedStartup Warning corresponding to corresponding message id
        /// </summary>
        internal const string s_NotAllowedPrioritizedStartupConsistencyWarning = "CC_NOT_ALLOWED_PRIORITIZED_STARTUP_WARNING_PNDRIVER";

        /// <summary>
        /// Cacfctrl is not valid
        /// </summary>
        internal const string s_CacfIsNotValid = "CC_ISOCHRON_CACF_NOT_VALID";

        /// <summary>
        /// The PNDriver Error corresponding to corresponding message id
        /// </summary>
        internal const string s_Check_Input_Size_Exceeded_Error = "CC_PNCONTROLLER_ERROR_CHECK_INPUT_PIP_SIZE_AGAINST_CPU_LIMIT";

        /// <summary>
        /// The PNDriver Error corresponding to corresponding message id
        /// </summary>
        internal const string s_Check_Output_Size_Exceeded_Error = "CC_PNCONTROLLER_ERROR_CHECK_OUTPUT_PIP_SIZE_AGAINST_CPU_LIMIT";

        /// <summary>
        /// The PNDriver Error corresponding to corresponding message id
        /// </summary>
        internal const string s_Check_Tdc_Against_TdcMin_Error = "CC_PNCONTROLLER_ERROR_CHECK_TDC_AGAINST_TDCMIN";

        /// <summary>
        /// The PNDriver Error corresponding to corresponding message id
        /// </summary>
        internal const string s_Check_Tdc_Against_TdcMin_Warning = "CC_PNCONTROLLER_WARNING_CHECK_TDC_AGAINST_TDCMIN";

        /// <summary>
        /// The PNDriver Error corresponding to corresponding message id
        /// </summary>
        internal const string s_CustomizedOrderNumber_Too_Long_Error = "CC_CUSTOMIZED_ORDER_NUMBER_TOO_LONG";

        /// <summary>
        /// The PNDriver Error corresponding to corresponding message id
        /// </summary>
        internal static string s_CustomizedVendorId_OutofRange_Error = @"CC_CUSTOMIZED_VENDORID_OUTOFRANGE";

        /// <summary>
        /// The PNDriver Error corresponding to corresponding message id
        /// </summary>
        internal static string s_CustomizedDeviceId_OutofRange_Error = @"CC_CUSTOMIZED_DEVICEID_OUTOFRANGE";
    }
}
