// Stand-in for the host framework: the drive parameters of one drive data set, for a technology object.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces
{
    public interface IToDoParameterSynchronService
    {
        object GetCurrentValue(ushort parameterNumber);
        void GetDoParamValues(out Guid fingerprint, out IDictionary<DOParameter, IDoParameter> result);
        Guid Fingerprint { get; }
        event EventHandler<DOParamEventArgs> ParameterChanged;
        event EventHandler DataSetDestroyed;
    }
}
