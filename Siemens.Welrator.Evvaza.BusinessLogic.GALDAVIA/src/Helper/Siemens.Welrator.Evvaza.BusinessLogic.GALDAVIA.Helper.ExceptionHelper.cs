/*
 * Provides a static hook that callers hand caught exceptions to.
 */
using System;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper
{
    class ExceptionHelper
    {
        internal static void handleException(Exception ex)
        {
        }
    }
}
