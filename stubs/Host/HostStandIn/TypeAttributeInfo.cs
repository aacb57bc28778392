// Stand-in for the host framework: a type attribute of a meta type, as the registry or project names it.
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class TypeAttributeInfo : ITypeAttributeInfo
    {
        public TypeAttributeInfo(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; }

        public bool GetValueAsInt32(out int value) =>
            int.TryParse(Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value);
    }
}
