// Stand-in for the host framework: the kinds of network node an interface submodule has.

namespace Siemens.Welrator.HwConfiguration.Model
{
    public enum NodeType { None = 0, MPI = 1, DP = 2, PN = 3, Ethernet = 4 }
}
