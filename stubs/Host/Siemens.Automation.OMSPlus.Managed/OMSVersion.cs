// Stand-in for the host framework: the version of the object-model format a session writes.

namespace Siemens.Automation.OMSPlus.Managed
{
    public struct OMSVersion
    {
        public OMSVersion(int major, int minor) { Major = major; Minor = minor; }
        public int Major { get; }
        public int Minor { get; }
        public override string ToString() => Major + "." + Minor;
    }
}
