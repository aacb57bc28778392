// Stand-in for the host framework: fast reads of a core object's attributes.
using HostStandIn;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public static class CoreAttributeAccess
    {
        /// <summary>Reads an attribute of the given attribute set; false with the default when the object lacks it.</summary>
        public static bool GetAttributeFast<T>(ICoreObject coreObject, string name, System.Type attributeSet, out T value, T defaultValue, bool noThrow)
        {
            value = defaultValue;
            if (!(coreObject is CoreObject core) || !core.Attributes.TryGetValue(name, out object stored))
                return false;
            value = AttributeAccess.Convert<T>(stored);
            return true;
        }
    }
}
