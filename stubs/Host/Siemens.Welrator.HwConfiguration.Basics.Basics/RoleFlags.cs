// Stand-in for the host framework: the role of an object in an action: the source it comes from or the target it goes to.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    [Flags]
    public enum RoleFlags { None = 0, Source = 1, Target = 2 }
}
