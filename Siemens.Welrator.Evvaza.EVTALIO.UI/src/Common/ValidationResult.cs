namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Common
{
    /// <summary>
    /// Validation results which contains possible error of user input.
    /// </summary>
    public enum ValidationResult
    {
        /// <summary>
        /// If validation is ok.
        /// </summary>
        Ok,

        /// <summary>
        /// If data type is invalid.
        /// </summary>
        InvalidDataType,

        /// <summary>
        /// out of range.
        /// </summary>
        OutOfRange,

        /// <summary>
        /// Entered Value is greater than max.
        /// </summary>
        GreaterThanMax,

        /// <summary>
        /// Entered Value is less than min.
        /// </summary>
        LessThanMin,
    }
}
