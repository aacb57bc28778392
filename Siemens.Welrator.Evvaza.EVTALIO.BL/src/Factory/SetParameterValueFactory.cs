/*
 * Produces a SetParameterValue command provider for the configuration object the caller passes.
 */
using JetBrains.Annotations;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Factory
{
    public class SetParameterValueFactory : ISetParameterValueFactory
    {
        [NotNull]
        ISetParameterValue ISetParameterValueFactory.GetCommandProvider(object configObject)
        {
            // Creates a new instance on each call and passes the object on without any type or
            // null check here.
            return new SetParameterValue(configObject);
        }
    }
}
