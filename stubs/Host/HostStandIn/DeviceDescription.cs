// Stand-in for the host framework: hands a device description package to a config object as its "Xdd:" composite attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Siemens.Automation.Basics.PackagingService;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    /// <summary>
    /// A device whose object names a description package ("XddPackage") gets each item of the package's .xml files as the
    /// composite attribute "Xdd:ITEM" and each variable's starting value ("value") as the attribute ITEM, where the
    /// project gives none. A unit group that "follows" a unit switch is kept at its "base" plus the switch's value.
    /// </summary>
    public static class DeviceDescription
    {
        public const string PackageAttribute = "XddPackage";

        public static void Attach(StandInConfigObject config)
        {
            string package = config.Core.Get<string>(PackageAttribute);
            if (package == null)
                return;
            var followers = new List<XElement>();
            foreach (XElement item in Items(package))
            {
                string name = (string)item.Attribute("name");
                config.Core.Attributes[AttributeAccess.CompositePrefix + name] = CompositeAttribute.Read(item);
                if (item.Attribute("value") != null && !config.Core.Attributes.ContainsKey(name))
                    config.Core.Attributes[name] = Typed(item, (string)item.Attribute("value"));
                if (item.Attribute("follows") != null)
                    followers.Add(item);
            }
            foreach (IGrouping<string, XElement> group in followers.GroupBy(f => (string)f.Attribute("follows")))
                config.Events.RegisterAttributeChanged(group.Key, (sender, e) =>
                {
                    if (e.CreatedDuringUndo)
                        return;
                    object switchValue = config.Core.Attributes[group.Key];
                    foreach (XElement follower in group)
                    {
                        long value = (long)follower.Attribute("base") + Convert.ToInt64(switchValue, CultureInfo.InvariantCulture);
                        config.AttributeAccess.SetAnyAttribute((string)follower.Attribute("name"), Typed(follower, value.ToString(CultureInfo.InvariantCulture)));
                    }
                });
        }

        /// <summary>The items of the package's description files.</summary>
        internal static IEnumerable<XElement> Items(string package)
        {
            using (IPackagingService access = PackagingAccess.Open(package))
            {
                var items = new List<XElement>();
                foreach (string file in access.GetFiles().Where(f => f.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)))
                    using (Stream stream = access.OpenStream(file))
                        items.AddRange(XDocument.Load(stream).Root.Elements("Item"));
                return items;
            }
        }

        /// <summary>A value in the .NET type the item names.</summary>
        private static object Typed(XElement item, string text)
        {
            Type type = Type.GetType((string)item.Attribute("type") ?? "System.String") ?? typeof(string);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
