/*
 * Returns an ISetParameterValue for a config object that is passed as a plain object.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Factory
{
    public interface ISetParameterValueFactory
    {
        ISetParameterValue GetCommandProvider(object configObject);
    }
}
