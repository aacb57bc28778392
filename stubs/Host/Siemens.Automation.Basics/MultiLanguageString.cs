// Stand-in for the host framework: a text that is looked up in a resource by key, or a plain string.
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Siemens.Automation.Basics
{
    public class MultiLanguageString
    {
        private readonly string m_Text;
        private readonly string m_Key;
        private readonly ResourceManager m_Resources;

        public MultiLanguageString(string text) { m_Text = text; m_Key = text; }

        public MultiLanguageString(string key, Type resourceType) : this(key, resourceType, null) { }

        public MultiLanguageString(string key, Type resourceType, params object[] arguments)
        {
            m_Key = key;
            Arguments = arguments;
            m_Resources = ResourcesOf(resourceType);
        }

        public MultiLanguageString(string key, Assembly assembly, string baseName)
        {
            m_Key = key;
            m_Resources = new ResourceManager(baseName, assembly);
        }

        /// <summary>A key in the named resource of the assembly loaded by name.</summary>
        public MultiLanguageString(string key, string assemblyName, string baseName) : this(key, Assembly.Load(assemblyName), baseName) { }

        /// <summary>A text with the id of the resource it stands for.</summary>
        public MultiLanguageString(string text, string resourceId) { m_Text = text; m_Key = resourceId; }

        public string Key => m_Key;
        public string ResourceId => m_Key;
        public object[] Arguments { get; }

        /// <summary>The text in the current UI culture: the resource's string for the key, else the key; formatted with the arguments.</summary>
        public override string ToString() => ToString(CultureInfo.CurrentUICulture);

        public string ToString(CultureInfo culture)
        {
            string text = m_Text;
            if (text == null)
            {
                try { text = m_Resources?.GetString(m_Key, culture); }
                catch (MissingManifestResourceException) { text = null; }
                text = text ?? m_Key;
            }
            return Arguments != null && Arguments.Length > 0 ? string.Format(culture, text, Arguments) : text;
        }

        public string GetString(CultureInfo culture) => ToString(culture);

        /// <summary>A designer class's ResourceManager property, else a manager named after the type.</summary>
        private static ResourceManager ResourcesOf(Type type)
        {
            if (type == null)
                return null;
            PropertyInfo property = type.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (property?.GetValue(null) is ResourceManager manager)
                return manager;
            return new ResourceManager(type);
        }

        public static implicit operator MultiLanguageString(string text) => text == null ? null : new MultiLanguageString(text);
        public static implicit operator string(MultiLanguageString text) => text?.ToString();
    }
}
