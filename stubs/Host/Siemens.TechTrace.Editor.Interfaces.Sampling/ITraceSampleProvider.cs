// Stand-in for the host framework: the samples of a trace record, written through a writer.
using System.Collections.Generic;

namespace Siemens.TechTrace.Editor.Interfaces.Sampling
{
    public interface ITraceSampleProvider
    {
        uint SampleLimit { get; set; }
        /// <summary>The record's signal ids in the order a sample's values are written.</summary>
        IEnumerable<int> SignalIds { get; }
        ITraceSampleWriter CreateWriter();
    }
}
