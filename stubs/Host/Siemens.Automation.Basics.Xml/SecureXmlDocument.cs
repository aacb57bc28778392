// Stand-in for the host framework: an XML document that resolves no external entities.
using System.Xml;

namespace Siemens.Automation.Basics.Xml
{
    public class SecureXmlDocument : XmlDocument
    {
        public SecureXmlDocument() { XmlResolver = null; }
    }
}
