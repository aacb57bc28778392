// Stand-in for the host framework: which controller an item of a shared device belongs to.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues
{
    public enum SharedIoAssignment : uint { None = 0 }
}
