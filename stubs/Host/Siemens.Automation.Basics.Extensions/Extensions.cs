// Stand-in for the host framework: extension methods of Siemens.Automation.Basics.Extensions.
using System.Xml;

namespace Siemens.Automation.Basics.Extensions
{
    public static class Extensions
    {
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>A missing node or one without text counts as empty.</summary>
        public static bool IsNullOrEmpty(this XmlNode node) => node == null || string.IsNullOrEmpty(node.InnerText);
    }
}
