/*
 * Gives an object a dictionary of parameters keyed by int, plus a way to add one.
 */
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces
{
    internal interface IParameterizable
    {
        Dictionary<int, IParameter> Parameters {get;}
        void AddParameter(IParameter parameter);
    }

}
