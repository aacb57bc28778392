// Stand-in for the host framework: the type of a config object, named in the project file.
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class ConfigObjectTypeInfo : IConfigObjectTypeInfo
    {
        public ConfigObjectTypeInfo(string name, DlcVersion version)
        {
            Name = name;
            Version = version;
        }

        public string Name { get; }
        public DlcVersion Version { get; }
        /// <summary>The type attributes, from the project file's TypeAttribute elements.</summary>
        public Dictionary<string, string> TypeAttributes { get; } = new Dictionary<string, string>();

        /// <summary>A text of the type: its type attribute of that name, else the key.</summary>
        public MultiLanguageString GetMultiLanguageString(string key) =>
            new MultiLanguageString(TypeAttributes.TryGetValue(key, out string text) ? text : key);

        public ITypeAttributeInfo GetTypeAttribute(string name) =>
            TypeAttributes.TryGetValue(name, out string value) ? new TypeAttributeInfo(name, value) : null;
        public override string ToString() => Name;
    }
}
