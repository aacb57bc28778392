/*
 * Defines a numbered parameter with a value and a unit. It also defines a motor variant that
 * accepts extra frequency entries and returns a value for a requested frequency, which defaults to
 * Any.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Motor;
using System.Linq;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces
{
    internal interface IParameter
    {
        int Number { get; }
        object Value { get; }
        string Unit { get; }
    }

    internal interface IMotorParameter : IParameter
    {
        object GetValue(MotorFrequency frequency = MotorFrequency.Any);

        void AddFrequency(IParameter parameter);
    }
}
