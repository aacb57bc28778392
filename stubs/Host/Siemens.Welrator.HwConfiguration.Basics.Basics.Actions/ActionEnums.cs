// Stand-in for the host framework: the roles in and results of an action.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    /// <summary>How a config object takes part in an action.</summary>
    [Flags]
    public enum ActionRoles
    {
        None = 0,
        Requestor = 1,
        Source = 4,
        Target = 8
    }

    /// <summary>The result an action's participants report.</summary>
    public enum ActionReturnCode
    {
        Ok = 0,
        CheckFailed = 1,
        Failed = 2
    }
}
