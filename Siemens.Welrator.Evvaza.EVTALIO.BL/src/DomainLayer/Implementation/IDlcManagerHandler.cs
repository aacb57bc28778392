/*
 * Supplies the IConnectionService domain service through a method call.
 */
using Siemens.Automation.DomainServices;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    internal interface IDlcManagerHandler
    {
        IConnectionService ConnectionService();
    }
}
