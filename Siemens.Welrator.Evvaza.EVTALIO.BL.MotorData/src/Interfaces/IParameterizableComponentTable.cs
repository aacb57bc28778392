/*
 * A table of parameterizable components that reports whether it is empty, accepts additions, and
 * returns a component matching a predicate.
 */
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces
{
    internal interface IParameterizableComponentTable
    {
        bool IsEmpty { get; }

        void Add(IParameterizable component);
        IParameterizable Find(Func<IParameterizable, bool> predicate);
    }
}
