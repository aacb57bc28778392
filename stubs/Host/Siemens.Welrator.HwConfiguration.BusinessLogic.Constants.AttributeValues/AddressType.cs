// Stand-in for the host framework: the kinds of address.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues
{
    public enum AddressType { Standard = 0 }
}
