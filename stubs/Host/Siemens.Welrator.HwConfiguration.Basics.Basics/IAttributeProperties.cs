// Stand-in for the host framework: what is known of one attribute: its name and value type.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IAttributeProperties
    {
        string Name { get; }
        Type Type { get; }
    }
}
