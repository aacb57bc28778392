// Stand-in for the host framework: an object of the adapter model: attributes, backpack, data records and child objects.
using System.Collections.Generic;

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework
{
    public interface IAdapterObject
    {
        string AdapterModelObjectName { get; }
        IAdapterObject Parent { get; }
        IEnumerable<IAdapterObject> Elements { get; }
        void AddChild(IAdapterObject child);
        void SetAdapterAttribute(string name, object value);
        void SetAdapterAttributeUInt32(string name, uint value);
        object GetAdapterAttribute(string name);
        uint GetAdapterAttributeUInt32(string name);
        int GetAdapterAttributeInt32(string name);
        string GetAdapterAttributeString(string name);
        void SetBackpackAttribute(long id, string value);
        string GetBackpackAttribute(long id);
        void SetDataRecord(string name, uint index, byte[] data);
        byte[] GetDataRecord(string name, uint index);
        void SetIndexedString(string name, uint index, string value);
    }
}
