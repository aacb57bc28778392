// Stand-in for the host framework: a node of a composite attribute tree ("Xdd:" attributes), read from device description XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    /// <summary>Read from <c>&lt;Item name="…" type="…" value="…"&gt;</c> elements nested as the tree is; an item is also a
    /// type attribute (name and value), as parts cast e.g. MIN_VALUE.</summary>
    public class CompositeAttribute : ICompositeAttribute, ITypeAttributeInfo
    {
        public CompositeAttribute(string name, string type, string value)
        {
            Name = name;
            Type = type;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; set; }
        public string Type { get; }
        public IList<ICompositeAttribute> Children { get; } = new List<ICompositeAttribute>();
        public int Count => Children.Count;

        public static CompositeAttribute Read(XElement item)
        {
            var node = new CompositeAttribute((string)item.Attribute("name"), (string)item.Attribute("type"), (string)item.Attribute("value"));
            foreach (XElement child in item.Elements("Item"))
                node.Children.Add(Read(child));
            return node;
        }

        /// <summary>Follows a path like <c>ELEMENTS[2]/HELP</c> below this node; an index picks among children of that name.</summary>
        public ICompositeAttribute Find(string path)
        {
            ICompositeAttribute node = this;
            foreach (string segment in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Match m = Regex.Match(segment, @"^(.*?)(?:\[(\d+)\])?$");
                List<ICompositeAttribute> named = node.Children.Where(c => c.Name == m.Groups[1].Value).ToList();
                int index = m.Groups[2].Success ? int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) : 0;
                if (m.Groups[2].Success && named.Count == 1 && named[0].Children.Count > index)
                    node = named[0].Children[index];
                else if (index < named.Count)
                    node = named[index];
                else
                    return null;
            }
            return node;
        }

        public bool GetValueAsInt32(out int value) => int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);

        public bool GetValueAsDouble(ref double value)
        {
            try { value = Convert.ToDouble(Value, CultureInfo.InvariantCulture); return Value != null; }
            catch (FormatException) { return false; }
        }

        public bool GetValueAsString(ref string value)
        {
            if (Value == null)
                return false;
            value = Value;
            return true;
        }

        public override string ToString() => Value;
    }
}
