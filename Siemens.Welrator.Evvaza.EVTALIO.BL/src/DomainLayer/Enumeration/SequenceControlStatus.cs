/*
 * Sequence-control bit flags. Unknown is 0xFFFF, so it also contains both named bits.
 */
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Enumeration
{
    [Flags]
    public enum SequenceControlStatus
    {
        None = 0,

        OperationEnabled = 1,    // bit 0 
        ControlRequestEnabled = 2, // bit 1

        Unknown = ushort.MaxValue
    }
}
