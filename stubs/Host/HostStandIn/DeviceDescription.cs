// Stand-in for the host framework: a device description, handed to a config object as "Xdd:<item>/<ELEMENT>" composite attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Siemens.Automation.Basics.PackagingService;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    /// <summary>
    /// The items of a device description package (every .xml file of it): variables, arrays and menus. An item's own
    /// value is the device's current value of the attribute of the same name; a unit group that "follows" a unit
    /// switch is kept at "base" plus the switch's value.
    /// </summary>
    public class DeviceDescription
    {
        private readonly Dictionary<string, XElement> m_Items = new Dictionary<string, XElement>();

        public DeviceDescription(IEnumerable<XElement> items)
        {
            foreach (XElement item in items)
                m_Items[(string)item.Attribute("name")] = item;
        }

        /// <summary>Reads the description package named by a device's "XddPackage" attribute.</summary>
        public static DeviceDescription Load(string package)
        {
            using (IPackagingService access = PackagingAccess.Open(package))
            {
                var items = new List<XElement>();
                foreach (string file in access.GetFiles().Where(f => f.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)))
                    using (Stream stream = access.OpenStream(file))
                        items.AddRange(XDocument.Load(stream).Root.Elements("Item"));
                return new DeviceDescription(items);
            }
        }

        /// <summary>The starting values of the variables, typed as their descriptions say.</summary>
        public IEnumerable<KeyValuePair<string, object>> InitialValues() =>
            m_Items.Values.Where(i => i.Attribute("value") != null)
                .Select(i => new KeyValuePair<string, object>((string)i.Attribute("name"), Typed(i, (string)i.Attribute("value"))));

        /// <summary>The unit switches with the items that follow them, in description order.</summary>
        public ILookup<string, string> Followers() =>
            m_Items.Values.Where(i => i.Attribute("follows") != null)
                .ToLookup(i => (string)i.Attribute("follows"), i => (string)i.Attribute("name"));

        /// <summary>The value a follower takes for a switch value: its base plus the switch's value.</summary>
        public object FollowerValue(string follower, object switchValue)
        {
            XElement item = m_Items[follower];
            long value = (long)item.Attribute("base") + Convert.ToInt64(switchValue, CultureInfo.InvariantCulture);
            return Typed(item, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Resolves "item" or "item/ELEMENT/…" to its composite attribute, or null.</summary>
        public ICompositeAttribute Get(string path, Func<string, object> currentValue)
        {
            string[] parts = path.Split('/');
            if (!m_Items.TryGetValue(parts[0], out XElement element))
                return null;
            for (int i = 1; i < parts.Length && element != null; i++)
                element = element.Elements().FirstOrDefault(e => XddAttribute.NameOf(e) == parts[i]);
            if (element == null)
                return null;
            return parts.Length == 1 ? new XddAttribute(element, Text(currentValue(parts[0]))) : new XddAttribute(element, null);
        }

        private static object Typed(XElement item, string text)
        {
            Type type = Type.GetType((string)item.Attribute("type") ?? "System.String") ?? typeof(string);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static string Text(object value) => value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);

        private sealed class XddAttribute : ICompositeAttribute
        {
            private readonly XElement m_Element;
            private readonly string m_Value;

            public XddAttribute(XElement element, string value)
            {
                m_Element = element;
                m_Value = value ?? (string)element.Attribute("value") ?? (element.HasElements ? null : element.Value);
            }

            public static string NameOf(XElement element) => (string)element.Attribute("name") ?? element.Name.LocalName;

            public string Name => NameOf(m_Element);
            public string Value => m_Value;
            public string Type => (string)m_Element.Attribute("type");
            public IEnumerable<ICompositeAttribute> Children => m_Element.Elements().Select(e => (ICompositeAttribute)new XddAttribute(e, null));
            public override string ToString() => Name + "=" + Value;
        }
    }
}
