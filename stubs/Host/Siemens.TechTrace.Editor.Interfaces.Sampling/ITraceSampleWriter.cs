// Stand-in for the host framework: writes samples: a start (index, time), one value per signal, an end; the base gives trigger index and time.
using System;

namespace Siemens.TechTrace.Editor.Interfaces.Sampling
{
    public interface ITraceSampleWriter : IDisposable
    {
        void Reset();
        void WriteSampleStart(int index, ulong timestamp);
        void WriteValue(object value);
        void WriteInvalidValue();
        void WriteSampleEnd();
        void WriteSampleBase(short triggerIndex, ulong timestamp);
    }
}
