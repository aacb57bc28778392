/*
 * Returns the parameterizable component table that belongs to a given fwVersion string.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces
{
    internal interface IComponentTableMap
    {
        IParameterizableComponentTable GetTable(string fwVersion);
    }
}
