/*
 * Adds motor identity data, star or delta connection, and a change action to a parameterizable
 * component.
 */
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces
{
    internal interface IMotorComponent : IParameterizable
    {
        int Type { get; }
        ushort CodeNumber { get; }
        string Mlfb { get; }
        Motor.ConnectionType ConnectionType { get; }
        Motor.MotorChangeAction ChangeAction { get; }
    }
}
