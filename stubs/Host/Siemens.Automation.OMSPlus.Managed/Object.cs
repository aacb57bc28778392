// Stand-in for the host framework: an object of a client session's object model, saved as XML.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Siemens.Automation.OMSPlus.Managed
{
    public class Object : IDisposable
    {
        private readonly XElement m_Element;

        /// <summary>Wraps an object element: ClassRID, RID, Flags, Key, Link, Variable and child Object elements.</summary>
        public Object(XElement element) { m_Element = element; }

        /// <summary>An empty object.</summary>
        public Object() : this(new XElement("Object")) { }

        public int Id => (int)m_Element.Element("RID");
        public XElement Element => m_Element;

        /// <summary>Finds this object or one below it by its RID.</summary>
        public Error GetObjectFromID(int id, ref Object obj)
        {
            XElement found = m_Element.DescendantsAndSelf("Object").FirstOrDefault(e => (int?)e.Element("RID") == id);
            if (found == null)
                return new Error(Error.Code_E.E_OBJECT_NOT_FOUND);
            obj = new Object(found);
            return Error.Ok;
        }

        /// <summary>Writes the object with its subtree inside the file frame of the given version.</summary>
        public void SaveToStream(Stream stream, StorageFormat format, StorageWriteFlags flags, OMSVersion version, int reserved)
        {
            var file = new XElement("OMSFile", new XAttribute("Version", version.ToString()),
                new XAttribute("Format", format.ToString()), new XElement("ExtendedOMSFile", new XElement(m_Element)));
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, CloseOutput = false }))
                file.Save(writer);
        }

        public void SaveToFile(string path, StorageFormat format, StorageWriteFlags flags)
        {
            using (FileStream stream = File.Create(path))
                SaveToStream(stream, format, flags, new OMSVersion(1, 0), 0);
        }

        public void Dispose() { }
    }
}
