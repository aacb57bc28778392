using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services
{
    /// <summary>
    /// Container for all services provided by the view during its lifetime.
    /// </summary>
    internal interface IGenericServiceProvider
    {
        /// <summary>
        /// Returns service for queried type.
        /// </summary>
        /// <typeparam name="T">a Type</typeparam>
        /// <returns>instance of type T</returns>
        T GetService<T>();
    }
}
