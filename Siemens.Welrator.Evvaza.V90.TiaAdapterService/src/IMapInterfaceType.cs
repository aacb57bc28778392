/*
 * Contract for finding the raw attribute interface that a service interface wraps.
 */
using System;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService
{
    internal interface IMapInterfaceType
    {
        #region Public Function

        Type GetInterfaceType<T>() where T : ITiaServiceBase;

        #endregion
    }
}
