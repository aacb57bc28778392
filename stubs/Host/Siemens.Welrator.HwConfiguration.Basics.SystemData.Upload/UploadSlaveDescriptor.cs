// Stand-in for the host framework: the description of an uploaded slave: its addresses.
using System.Collections.Generic;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues;

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData.Upload
{
    public class UploadSlaveDescriptor
    {
        public class AddressDescriptor
        {
            public int Start, Length, Classification, AddressType, ProcessImagePartNumber, Slot, Subslot;
            public IoType IoType;
        }

        public List<AddressDescriptor> Addresses { get; } = new List<AddressDescriptor>();

        public void AddAddressDescriptor(int start, int length, int classification, int addressType, IoType ioType, int processImagePartNumber, int slot, int subslot) =>
            Addresses.Add(new AddressDescriptor { Start = start, Length = length, Classification = classification, AddressType = addressType, IoType = ioType, ProcessImagePartNumber = processImagePartNumber, Slot = slot, Subslot = subslot });
    }
}
