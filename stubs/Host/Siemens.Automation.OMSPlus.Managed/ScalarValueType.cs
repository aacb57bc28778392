// Stand-in for the host framework: the scalar types an object-model value can hold.
namespace Siemens.Automation.OMSPlus.Managed
{
    public enum ScalarValueType { Long, ULong, Bool, Double, String }
}
