/*
 * Exception type for failed value conversions, with the three standard constructors passing
 * message and inner exception to Exception.
 */
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Common.Exceptions
{
    internal class ValueConversionException : Exception
    {
        #region Construction
        public ValueConversionException() { }
        public ValueConversionException(string message) : base(message) { }
        public ValueConversionException(string message, Exception innerException)
            : base(message, innerException) { }
        #endregion
    }
}
