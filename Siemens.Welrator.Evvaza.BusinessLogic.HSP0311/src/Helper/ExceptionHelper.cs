using System;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Helper
{
    class ExceptionHelper
    {
        /// <summary>
        /// Exceptions passed here are traced, and callers continue as if the exception had been
        /// handled.
        /// </summary>
        internal static void handleException(Exception ex)
        {
            System.Diagnostics.Trace.TraceError(ex.ToString());
        }
    }
}
