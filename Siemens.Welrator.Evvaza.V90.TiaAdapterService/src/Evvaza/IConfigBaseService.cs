/*
 * Public contract for the IConfigBase wrapper, giving its core object as a service and its
 * configuration object type; implementers are disposable.
 */
using System;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService.Evvaza
{
    public interface IConfigBaseService : ITiaServiceBase, IDisposable
    {
        #region Public Function

        ICoreObjectService CoreObjectService { get; }

        IConfigObjectTypeInfo ConfigObjectType { get; }

        #endregion
    }
}
