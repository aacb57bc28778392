// Stand-in for the host framework: a cascaded tool tip read from its XML (<CascadingTooltip><body><p>…</p></body>): its paragraphs and links.
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Siemens.Automation.Basics.FormattedText.Model
{
    public class CascadingToolTip : IXmlSerializable
    {
        /// <summary>The text of each paragraph.</summary>
        public List<string> Paragraphs { get; } = new List<string>();
        /// <summary>The targets of the links (href).</summary>
        public List<string> Links { get; } = new List<string>();

        public string Text => string.Join("\n", Paragraphs);

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            XElement root = XElement.Load(reader);
            Paragraphs.Clear();
            Links.Clear();
            foreach (XElement paragraph in root.Descendants().Where(e => e.Name.LocalName == "p"))
                Paragraphs.Add(paragraph.Value.Trim());
            Links.AddRange(root.Descendants().Where(e => e.Name.LocalName == "a").Select(a => (string)a.Attribute("href")));
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("body");
            foreach (string paragraph in Paragraphs)
                writer.WriteElementString("p", paragraph);
            writer.WriteEndElement();
        }

        public override string ToString() => Text;
    }
}
