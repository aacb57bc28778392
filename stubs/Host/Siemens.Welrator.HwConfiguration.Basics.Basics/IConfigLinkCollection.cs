// Stand-in for the host framework: the links of a config object under one relation.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IConfigLinkCollection : IDisposable
    {
        int Count { get; }
    }
}
