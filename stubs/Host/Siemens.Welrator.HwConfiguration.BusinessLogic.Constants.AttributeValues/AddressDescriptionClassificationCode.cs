// Stand-in for the host framework: the classification of an uploaded address.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues
{
    public enum AddressDescriptionClassificationCode { NotIo = 0 }
}
