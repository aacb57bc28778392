/*
 * Selects a component by code number and data set index and exposes its table.
 */
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces
{
    internal interface IComponentSelector : IDisposable
    {
        IParameterizableComponentTable ComponentTable {get;}

        bool SetByCodeNumber(uint codeNr, uint dsIdx);
    }
}
