// Stand-in for the host framework: reads formatted-text objects from their XML.
using System.Xml.Linq;

namespace Siemens.Automation.Basics.FormattedText.Model
{
    public static class XmlSerializableExtensions
    {
        /// <summary>Reads the tool tip's text: the text of its body, paragraphs separated by line breaks.</summary>
        public static void ReadXml(this CascadingToolTip toolTip, string xml)
        {
            XElement root = XElement.Parse(xml);
            XElement body = root.Element("body") ?? root;
            toolTip.Text = string.Join("\n", System.Linq.Enumerable.Select(body.Elements("p"), p => p.Value));
        }
    }
}
