// Stand-in for the host framework: a node of a composite attribute tree (the device description's "Xdd:" attributes).
using System.Collections.Generic;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface ICompositeAttribute
    {
        string Name { get; }
        string Value { get; }
        string Type { get; }
        IList<ICompositeAttribute> Children { get; }
        int Count { get; }
        bool GetValueAsInt32(out int value);
        bool GetValueAsDouble(ref double value);
        bool GetValueAsString(ref string value);
    }
}
