/*
 * Flag set of connection kinds. None is 0, and FC2PNIO | FC2OMS gives 3, meaning both.
 */
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Enumeration
{
    [Flags]
    public enum FC2ConnectionType
    {
        None = 0,
        FC2PNIO = 1,
        FC2OMS = 2
    }
}
