// Stand-in for the host framework: the role of an object in an action under its other name: the source it comes from or the target it goes to.
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public static class RoleFlags
    {
        public const ActionRoles None = ActionRoles.None;
        public const ActionRoles Source = ActionRoles.Source;
        public const ActionRoles Target = ActionRoles.Target;
    }
}
