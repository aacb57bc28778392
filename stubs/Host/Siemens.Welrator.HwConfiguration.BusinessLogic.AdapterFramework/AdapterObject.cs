// Stand-in for the host framework: an adapter-model object, created by its model's factory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework
{
    public class AdapterObject : IAdapterObject
    {
        private readonly List<IAdapterObject> m_Elements = new List<IAdapterObject>();

        protected AdapterObject(string adapterModelObjectName) { AdapterModelObjectName = adapterModelObjectName; }

        public string AdapterModelObjectName { get; }
        public IAdapterObject Parent { get; private set; }
        public IEnumerable<IAdapterObject> Elements => m_Elements;
        public Dictionary<string, object> Attributes { get; } = new Dictionary<string, object>();
        public Dictionary<long, string> Backpack { get; } = new Dictionary<long, string>();
        public Dictionary<string, byte[]> DataRecords { get; } = new Dictionary<string, byte[]>();

        public void AddChild(IAdapterObject child)
        {
            var element = (AdapterObject)child;
            element.Parent = this;
            m_Elements.Add(element);
        }

        public void SetAdapterAttribute(string name, object value) => Attributes[name] = value;
        public void SetAdapterAttributeUInt32(string name, uint value) => Attributes[name] = value;
        public object GetAdapterAttribute(string name) => Attributes.TryGetValue(name, out object value) ? value : null;
        public uint GetAdapterAttributeUInt32(string name) => Convert.ToUInt32(GetAdapterAttribute(name) ?? 0u, CultureInfo.InvariantCulture);
        public int GetAdapterAttributeInt32(string name) => unchecked((int)Convert.ToInt64(GetAdapterAttribute(name) ?? 0, CultureInfo.InvariantCulture));
        public string GetAdapterAttributeString(string name) => GetAdapterAttribute(name)?.ToString();
        public void SetBackpackAttribute(long id, string value) => Backpack[id] = value;
        public string GetBackpackAttribute(long id) => Backpack.TryGetValue(id, out string value) ? value : null;
        public void SetDataRecord(string name, uint index, byte[] data) => DataRecords[name + "[" + index + "]"] = data;
        public byte[] GetDataRecord(string name, uint index) => DataRecords.TryGetValue(name + "[" + index + "]", out byte[] data) ? data : null;
        public void SetIndexedString(string name, uint index, string value) => Attributes[name + "[" + index + "]"] = value;

        /// <summary>The object and its subtree as indented text: name, attributes, backpack and data records.</summary>
        public string Dump(int indent = 0)
        {
            var text = new StringBuilder();
            string pad = new string(' ', indent * 2);
            text.AppendLine(pad + AdapterModelObjectName);
            foreach (KeyValuePair<string, object> a in Attributes.OrderBy(a => a.Key, StringComparer.Ordinal))
                text.AppendLine(pad + "  " + a.Key + " = " + Format(a.Value));
            foreach (KeyValuePair<long, string> b in Backpack.OrderBy(b => b.Key))
                text.AppendLine(pad + "  backpack " + b.Key + " = " + b.Value);
            foreach (KeyValuePair<string, byte[]> r in DataRecords.OrderBy(r => r.Key, StringComparer.Ordinal))
                text.AppendLine(pad + "  record " + r.Key + " = " + Format(r.Value));
            foreach (AdapterObject element in m_Elements)
                text.Append(element.Dump(indent + 1));
            return text.ToString();
        }

        private static string Format(object value)
        {
            if (value is byte[] bytes)
                return bytes.Length == 0 ? "[]" : BitConverter.ToString(bytes);
            if (value is uint u)
                return "0x" + u.ToString("X", CultureInfo.InvariantCulture);
            return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The factory of the S7-1500 adapter model's objects.</summary>
        public class AdapterObjectS7Plus : AdapterObject
        {
            private AdapterObjectS7Plus(string adapterModelObjectName) : base(adapterModelObjectName) { }

            public static IAdapterObject CreateAdapterObject(string adapterModelObjectName) => new AdapterObjectS7Plus(adapterModelObjectName);

            public static IAdapterObject CreateAdapterObject(string adapterModelObjectName, IConfigObject configObject) => new AdapterObjectS7Plus(adapterModelObjectName);
        }
    }
}
