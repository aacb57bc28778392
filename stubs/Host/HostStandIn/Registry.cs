// Stand-in for the host framework: the host's registration: per device type, the DLC class names of the parts.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class Registry
    {
        private readonly XElement m_Root;

        public Registry(string path) { m_Root = XDocument.Load(path).Root; }

        public XElement DeviceType(string name) =>
            m_Root.Elements("DeviceType").FirstOrDefault(e => (string)e.Attribute("name") == name);

        /// <summary>The class names registered for a device type under an element name, e.g. "AcfFactory".</summary>
        public IEnumerable<XElement> Entries(string deviceType, string role) =>
            DeviceType(deviceType)?.Elements(role) ?? Enumerable.Empty<XElement>();

        public static NameVersion AcfKey(XElement acf)
        {
            int[] v = ((string)acf.Attribute("version") ?? "0.0.0.0").Split('.').Select(int.Parse).ToArray();
            return new NameVersion((string)acf.Attribute("name"), new DlcVersion(v[0], v[1], v[2], v[3]));
        }
    }
}
