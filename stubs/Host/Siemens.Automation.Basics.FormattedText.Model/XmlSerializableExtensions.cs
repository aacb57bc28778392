// Stand-in for the host framework: reads XML-serializable objects from XML text.
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Siemens.Automation.Basics.FormattedText.Model
{
    public static class XmlSerializableExtensions
    {
        public static T CreateFromXml<T>(this string xml) where T : IXmlSerializable, new()
        {
            var result = new T();
            ReadXml(result, xml);
            return result;
        }

        public static void ReadXml(IXmlSerializable target, string xml)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                reader.MoveToContent();
                target.ReadXml(reader);
            }
        }
    }
}
