// Stand-in for the host framework: navigation helpers of the configuration: the controller (CPU) a module belongs to.
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public static partial class NavigationUtilities
    {
        /// <summary>The first parent whose config object type names a CPU; null when the module's station has none.</summary>
        public static IConfigBase GetCpuOfModule(IConfigBase module)
        {
            for (IConfigBase parent = module?.LinkAccess.ParentObject; parent != null; parent = parent.LinkAccess.ParentObject)
            {
                if (parent.ConfigObjectType?.Name != null && parent.ConfigObjectType.Name.ToUpperInvariant().Contains("CPU"))
                    return parent;
            }
            return null;
        }
    }
}
