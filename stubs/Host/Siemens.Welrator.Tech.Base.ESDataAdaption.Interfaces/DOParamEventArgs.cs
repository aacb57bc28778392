// Stand-in for the host framework: the drive parameters that changed.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces
{
    public class DOParamEventArgs : EventArgs
    {
        public DOParamEventArgs(IEnumerable<DOParameter> changedParameters) { ChangedParameters = changedParameters; }

        public IEnumerable<DOParameter> ChangedParameters { get; }
    }

    public class DOParamEventArgs<T> : EventArgs
    {
        public DOParamEventArgs(IEnumerable<T> changedParameters) { ChangedParameters = changedParameters; }

        public IEnumerable<T> ChangedParameters { get; }
    }
}
