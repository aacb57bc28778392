// Stand-in for the host framework: the project: core objects and config objects read from the project file, with their ACFs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    /// <summary>
    /// Loads the project XML into a tree of core objects, each given a config object in the shared
    /// working context, and saves it back. Reading keys each object by its slash-joined path below
    /// the root (e.g. Drive_1/DriveUnit) and resolves the queued links only after all objects
    /// exist, so a link may name a later object; an unknown target throws. Objects with a
    /// deviceType become devices and get the ACFs their registry entries name. Save finds each read
    /// object's element by path, appends elements for objects created since, and writes attributes
    /// through TypeName and Text, the reverse of Value, skipping Name, DeviceType and composites.
    /// </summary>
    public class Project
    {
        private readonly Dictionary<string, CoreObject> m_ByPath = new Dictionary<string, CoreObject>();

        public Project(string path, Registry registry)
        {
            Path = System.IO.Path.GetFullPath(path);
            Registry = registry;
            Context.Project = this;
            Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DrivesProjects", System.IO.Path.GetFileNameWithoutExtension(Path));
            XElement root = XDocument.Load(Path).Root;
            Root = new CoreObject((string)root.Attribute("name") ?? "Project", null);
            var links = new List<Tuple<CoreObject, string, string>>();
            foreach (XElement element in root.Elements("Object"))
                Read(element, Root, links);
            foreach (Tuple<CoreObject, string, string> link in links)
            {
                if (!link.Item1.Links.TryGetValue(link.Item2, out var list))
                    link.Item1.Links[link.Item2] = list = new List<Siemens.Automation.ObjectFrame.ICoreObject>();
                list.Add(m_ByPath[link.Item3]);
            }
            foreach (StandInConfigObject device in Devices)
                CreateAcfs(device);
        }

        public string Path { get; }
        public Registry Registry { get; }
        public WorkingContext Context { get; } = new WorkingContext();
        public CoreObject Root { get; }
        /// <summary>The project's folder, where the host keeps files generated for it (compile output, logs).</summary>
        public string Folder { get; set; }

        /// <summary>The config object of a core object; one is made for objects created after the project was read.</summary>
        public static StandInConfigObject ConfigObjectOf(Siemens.Automation.ObjectFrame.ICoreObject coreObject)
        {
            var core = (CoreObject)coreObject;
            if (core.ConfigObject != null)
                return core.ConfigObject;
            CoreObject owner = (CoreObject)core.Parent;
            while (owner != null && owner.ConfigObject == null)
                owner = (CoreObject)owner.Parent;
            return new StandInConfigObject(core, new ConfigObjectTypeInfo("Object", new DlcVersion(1, 0, 0, 0)), owner?.ConfigObject?.Context ?? new WorkingContext());
        }
        public List<StandInConfigObject> Devices { get; } = new List<StandInConfigObject>();

        /// <summary>The device at a path (e.g. `Drive_1/DriveUnit`), else the first of the name.</summary>
        public StandInConfigObject Device(string name) =>
            Devices.FirstOrDefault(d => d.Core == Find(name)) ?? Devices.FirstOrDefault(d => d.Core.Name == name) ?? throw new ArgumentException("No device " + name);

        /// <summary>The device type a config object was registered under in the project file.</summary>
        public static string DeviceType(StandInConfigObject device) => device.Core.Get<string>("DeviceType");

        private void Read(XElement element, CoreObject parent, List<Tuple<CoreObject, string, string>> links)
        {
            var core = new CoreObject((string)element.Attribute("name"), parent);
            string path = parent == Root ? core.Name : ObjectPath(parent) + "/" + core.Name;
            m_ByPath[path] = core;
            core.TypeNames.AddRange(((string)element.Attribute("is") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (XElement attribute in element.Elements("Attribute"))
                core.Attributes[(string)attribute.Attribute("name")] = (string)attribute.Attribute("type") == "composite"
                    ? CompositeAttribute.Read(attribute.Element("Item"))
                    : Value((string)attribute.Attribute("type"), attribute.Value);
            foreach (XElement link in element.Elements("Link"))
                links.Add(Tuple.Create(core, (string)link.Attribute("relation"), (string)link.Attribute("target")));
            var type = new ConfigObjectTypeInfo((string)element.Attribute("type") ?? "Object", new DlcVersion(1, 0, 0, 0));
            foreach (XElement typeAttribute in element.Elements("TypeAttribute"))
                type.TypeAttributes[(string)typeAttribute.Attribute("name")] = (string)typeAttribute.Attribute("value");
            var config = new StandInConfigObject(core, type, Context);
            DeviceDescription.Attach(config);
            ConfigObjects.Add(config);
            string deviceType = (string)element.Attribute("deviceType");
            if (deviceType != null)
            {
                core.Attributes["DeviceType"] = deviceType;
                Devices.Add(config);
            }
            foreach (XElement child in element.Elements("Object"))
                Read(child, core, links);
        }

        private string ObjectPath(CoreObject core) =>
            core.Parent == Root ? core.Name : ObjectPath((CoreObject)core.Parent) + "/" + core.Name;

        public CoreObject Find(string path) => m_ByPath.TryGetValue(path, out CoreObject core) ? core : null;

        public bool Contains(CoreObject core) => m_ByPath.ContainsValue(core);

        /// <summary>Every config object of the project, devices and their items.</summary>
        public List<StandInConfigObject> ConfigObjects { get; } = new List<StandInConfigObject>();

        /// <summary>Writes the project file back (to another path if given): each object's attributes with their types, and the objects created since it was read.</summary>
        public void Save(string path = null)
        {
            XDocument document = XDocument.Load(Path);
            var elements = new Dictionary<CoreObject, XElement> { [Root] = document.Root };
            foreach (KeyValuePair<string, CoreObject> entry in m_ByPath)
            {
                XElement element = document.Root;
                foreach (string name in entry.Key.Split('/'))
                    element = element.Elements("Object").First(e => (string)e.Attribute("name") == name);
                elements[entry.Value] = element;
            }
            foreach (KeyValuePair<CoreObject, XElement> entry in Created(Root, elements))
            {
                XElement element = entry.Value;
                foreach (KeyValuePair<string, object> attribute in entry.Key.Attributes)
                {
                    if (attribute.Key == "Name" || attribute.Key == "DeviceType" || attribute.Value is CompositeAttribute)
                        continue;
                    XElement stored = element.Elements("Attribute").FirstOrDefault(a => (string)a.Attribute("name") == attribute.Key);
                    if (stored == null)
                    {
                        stored = new XElement("Attribute", new XAttribute("name", attribute.Key));
                        XElement last = element.Elements("Attribute").LastOrDefault();
                        if (last != null) last.AddAfterSelf(stored); else element.AddFirst(stored);
                    }
                    string type = TypeName(attribute.Value);
                    stored.SetAttributeValue("type", type);
                    stored.Value = Text(attribute.Value);
                }
            }
            File.WriteAllText(path ?? Path, document.Declaration + "\n" + document.ToString() + "\n", new System.Text.UTF8Encoding(false));
        }

        /// <summary>The elements of the objects below a core object; an object created during the run gets a new one, as the project file describes an object (type, device type, type attributes, links).</summary>
        private IEnumerable<KeyValuePair<CoreObject, XElement>> Created(CoreObject parent, Dictionary<CoreObject, XElement> elements)
        {
            foreach (CoreObject core in parent.Children.Cast<CoreObject>().ToList())
            {
                if (!elements.ContainsKey(core))
                {
                    StandInConfigObject config = core.ConfigObject;
                    var element = new XElement("Object", new XAttribute("name", core.Name), new XAttribute("type", config?.ConfigObjectType.Name ?? "Object"));
                    if (core.Attributes.TryGetValue("DeviceType", out object deviceType))
                        element.Add(new XAttribute("deviceType", deviceType));
                    if (core.TypeNames.Count > 0)
                        element.Add(new XAttribute("is", string.Join(" ", core.TypeNames)));
                    foreach (KeyValuePair<string, string> typeAttribute in (config?.ConfigObjectType as ConfigObjectTypeInfo)?.TypeAttributes ?? new Dictionary<string, string>())
                        element.Add(new XElement("TypeAttribute", new XAttribute("name", typeAttribute.Key), new XAttribute("value", typeAttribute.Value)));
                    foreach (KeyValuePair<string, List<Siemens.Automation.ObjectFrame.ICoreObject>> link in core.Links)
                        foreach (CoreObject target in link.Value.Cast<CoreObject>().Where(Contains))
                            element.Add(new XElement("Link", new XAttribute("relation", link.Key), new XAttribute("target", ObjectPath(target))));
                    elements[(CoreObject)core.Parent].Add(element);
                    elements[core] = element;
                }
                yield return new KeyValuePair<CoreObject, XElement>(core, elements[core]);
                foreach (KeyValuePair<CoreObject, XElement> child in Created(core, elements))
                    yield return child;
            }
        }

        /// <summary>The project file's type name of a value, the reverse of Value.</summary>
        public static string TypeName(object value)
        {
            switch (value)
            {
                case int _: return "int";
                case uint _: return "uint";
                case ushort _: return "ushort";
                case byte _: return "byte";
                case long _: return "long";
                case ulong _: return "ulong";
                case double _: return "double";
                case float _: return "float";
                case bool _: return "bool";
                case byte[] _: return "bytes";
                case Siemens.Automation.ObjectFrame.CoreBlob _: return "blob";
                default: return null;
            }
        }

        public static string Text(object value)
        {
            switch (value)
            {
                case byte[] bytes: return Convert.ToBase64String(bytes);
                case Siemens.Automation.ObjectFrame.CoreBlob blob: return Convert.ToBase64String(blob.Data);
                case bool b: return b ? "true" : "false";
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        public void CreateAcfs(StandInConfigObject device)
        {
            foreach (XElement factory in Registry.Entries(DeviceType(device), "AcfFactory"))
            {
                var dlc = (IAcfFactory)Context.DlcManager.Load((string)factory.Attribute("class"));
                device.Acfs.Create(dlc, factory.Elements("Acf").Select(Registry.AcfKey), OperationalModes.Loading);
            }
        }

        /// <summary>Converts an attribute's text to the type the project file names.</summary>
        public static object Value(string type, string text)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            switch (type)
            {
                case "int": return int.Parse(text, c);
                case "uint": return uint.Parse(text, c);
                case "ushort": return ushort.Parse(text, c);
                case "byte": return byte.Parse(text, c);
                case "long": return long.Parse(text, c);
                case "ulong": return ulong.Parse(text, c);
                case "double": return double.Parse(text, c);
                case "float": return float.Parse(text, c);
                case "bool": return bool.Parse(text);
                case "bytes": return Convert.FromBase64String(text.Trim());
                case "blob": return new Siemens.Automation.ObjectFrame.CoreBlob(Convert.FromBase64String(text.Trim()));
                default: return text;
            }
        }
    }
}
