// Stand-in for the host framework: attribute access of a config object over its core object's typed attributes, with the host's access codes.
using System;
using System.Globalization;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class ConfigAttributeAccess : IAttributeAccess
    {
        private readonly CoreObject m_Core;

        public ConfigAttributeAccess(CoreObject core) { m_Core = core; }

        public T GetAnyAttribute<T>(string name) => GetAnyAttribute<T>(name, null, default(T), true);
        public T GetAnyAttribute<T>(string name, AttributeAccessCode code) => GetAnyAttribute<T>(name, code, default(T), code == null);
        public T GetAnyAttribute<T>(string name, AttributeAccessCode code, T defaultValue) => GetAnyAttribute<T>(name, code, defaultValue, false);

        /// <summary>A missing attribute clears the access code and gives the default; without a code where one is needed, it throws.</summary>
        private T GetAnyAttribute<T>(string name, AttributeAccessCode code, T defaultValue, bool throwIfMissing)
        {
            if (m_Core.Attributes.TryGetValue(name, out object value))
            {
                try { return Convert<T>(value); }
                catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException) { }
            }
            if (code != null)
                code.IsOkay = false;
            if (throwIfMissing)
                throw new InvalidOperationException("Attribute " + name + " not available at " + m_Core.Name);
            return defaultValue;
        }

        public void SetAnyAttribute<T>(string name, T value) => m_Core.Attributes[name] = value;

        /// <summary>Converts a stored value to the type asked for: numbers between their types, bytes to blobs, text to dates.</summary>
        public static T Convert<T>(object value)
        {
            if (value is T typed)
                return typed;
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(CoreBlob) && value is byte[] bytes)
                return (T)(object)new CoreBlob(bytes);
            if (type == typeof(DateTime) && value is string text)
                return (T)(object)DateTime.Parse(text, CultureInfo.InvariantCulture);
            if (type.IsEnum)
                return (T)Enum.ToObject(type, System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (value is IConvertible)
                return (T)System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            throw new InvalidCastException(value + " is no " + typeof(T).Name);
        }
    }
}
