/*
 * Base class for the wrapper services supplying the dispose pattern; subclasses override
 * Dispose(bool), release their own references when disposing is true, then call this base.
 */
using System;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService
{
    internal class TiaServiceBase : ITiaServiceBase, IDisposable
    {
        #region Member Variable

        private bool disposedValue;

        #endregion

        #region Interface Implementation

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        #endregion
    }
}
