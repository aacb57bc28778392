// Stand-in for the host framework: small enums of Siemens.Automation.ObjectFrame.
using System;

namespace Siemens.Automation.ObjectFrame
{
    [Flags]
    public enum GetLinkedObjectsFlags { None = 0, Indirect = 1, ExcludeSubGraphs = 2, Structural = 4, IgnoreSubsystemBoundaries = 8, GetAllChildren = 16 }
}

namespace Siemens.Automation.ObjectFrame
{
    public enum BlobMode { ReadOnly, ReadWrite, Write }
}
