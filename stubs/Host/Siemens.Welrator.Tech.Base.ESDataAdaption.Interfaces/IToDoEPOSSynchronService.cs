// Stand-in for the host framework: the encoder parameters of one drive data set, for a positioning technology object.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces
{
    public interface IToDoEPOSSynchronService
    {
        object GetCurrentValue(ushort parameterNumber);
        void GetDoParamValues(out Guid fingerprint, out IDictionary<EPOSExchangeParameter, IDoParameter> result);
        Guid Fingerprint { get; }
        event EventHandler<DOParamEventArgs<EPOSExchangeParameter>> ParameterChanged;
        event EventHandler DataSetDestroyed;
    }
}
