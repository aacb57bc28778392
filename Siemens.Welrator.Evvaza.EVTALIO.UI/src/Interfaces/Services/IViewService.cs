using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services
{
    /// <summary>
    /// IViewService
    /// </summary>
    internal interface IViewService : IDisposable
    {
        /// <summary>
        /// Initialize method.
        /// </summary>
        /// <param name="initData">init data object.</param>
        void Initialize(object initData = null);
    }
}
