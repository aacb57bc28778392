// Stand-in for the host framework: attribute access of a config object over its core object's attributes; writes are journaled for undo and transactions and raise the changed events.
using System;
using System.Globalization;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class AttributeAccess : IAttributeAccess
    {
        public const string CompositePrefix = "Xdd:";
        private readonly StandInConfigObject m_Owner;

        public AttributeAccess(StandInConfigObject owner) { m_Owner = owner; }

        public IConfigBase ConfigObject => m_Owner;

        public T GetAnyAttribute<T>(string name) => GetAnyAttribute(name, new AttributeAccessCode(), default(T));

        public T GetAnyAttribute<T>(string name, AttributeAccessCode accessCode) => GetAnyAttribute(name, accessCode, default(T));

        /// <summary>Converts a stored value to the type asked for, as a read does.</summary>
        public static T Convert<T>(object value) =>
            Convert(value, typeof(T), out object converted) ? (T)converted : throw new InvalidCastException(value + " is no " + typeof(T).Name);

        public T GetGenericAttribute<T>(string name, AttributeAccessCode accessCode, T defaultValue) => GetAnyAttribute(name, accessCode, defaultValue);

        public T GetAnyAttribute<T>(string name, AttributeAccessCode accessCode, T defaultValue)
        {
            accessCode = accessCode ?? new AttributeAccessCode();
            object value = Read(name);
            if (value == null)
            {
                accessCode.Set(AttributeAccessCode.AccessCode.NotFound);
                return defaultValue;
            }
            if (Convert(value, typeof(T), out object converted))
            {
                accessCode.Set(AttributeAccessCode.AccessCode.Okay);
                return (T)converted;
            }
            accessCode.Set(AttributeAccessCode.AccessCode.InvalidType);
            return defaultValue;
        }

        public AttributeAccessCode SetAnyAttribute<T>(string name, T value)
        {
            var code = new AttributeAccessCode();
            if (name.StartsWith(CompositePrefix, StringComparison.Ordinal))
            {
                code.Set(AttributeAccessCode.AccessCode.NotWritable);
                return code;
            }
            CoreObject core = m_Owner.Core;
            // online, a described variable is written to the device
            m_Owner.DeviceValues?.Write(name, value);
            core.Attributes.TryGetValue(name, out object old);
            // Writing the value an attribute already has changes nothing and tells no one.
            if (core.Attributes.ContainsKey(name) && Equals(old, value))
                return code;
            m_Owner.Context.Persistence.Journal(core, name, old, core.Attributes.ContainsKey(name));
            core.Attributes[name] = value;
            m_Owner.EventsOf.RaiseAttributeChanged(name);
            return code;
        }

        public AttributeAccessCode SetGenericAttribute<T>(string name, T value) => SetAnyAttribute(name, value);

        public IAttributeProperties GetAttributeProperties(string name)
        {
            object value = Read(name);
            return value == null ? null : new AttributeProperties(name, value.GetType());
        }

        /// <summary>The stored value; "Xdd:ROOT/PATH" walks the composite tree stored under "Xdd:ROOT".</summary>
        private object Read(string name)
        {
            CoreObject core = m_Owner.Core;
            if (!name.StartsWith(CompositePrefix, StringComparison.Ordinal))
                return m_Owner.DeviceValues != null && m_Owner.DeviceValues.TryRead(name, out object device) ? device
                    : core.Attributes.TryGetValue(name, out object value) ? value : null;
            string path = name.Substring(CompositePrefix.Length);
            int slash = path.IndexOf('/');
            string root = slash < 0 ? path : path.Substring(0, slash);
            if (!(core.Attributes.TryGetValue(CompositePrefix + root, out object tree) && tree is CompositeAttribute composite))
                return null;
            // A described variable's own value is the device's current value of the attribute of its name.
            if (slash < 0 && ((m_Owner.DeviceValues?.TryRead(root, out object current) ?? false) || core.Attributes.TryGetValue(root, out current)))
                composite.Value = System.Convert.ToString(current, CultureInfo.InvariantCulture);
            return slash < 0 ? composite : composite.Find(path.Substring(slash + 1));
        }

        /// <summary>Converts a stored value to the asked type as the host's typed access does.</summary>
        public static bool Convert(object value, Type type, out object converted)
        {
            converted = value;
            if (type.IsInstanceOfType(value))
                return true;
            if (value is ICompositeAttribute composite && !typeof(ICompositeAttribute).IsAssignableFrom(type))
                return Convert(composite.Value, type, out converted);
            if (type == typeof(CoreBlob) && value is byte[] bytes)
            {
                converted = new CoreBlob(bytes);
                return true;
            }
            if (type == typeof(byte[]) && value is CoreBlob blob)
            {
                converted = blob.Data;
                return true;
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                converted = target.IsEnum
                    ? (value is string s ? Enum.Parse(target, s) : Enum.ToObject(target, value))
                    : System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException || e is ArgumentException)
            {
                return false;
            }
        }

        private sealed class AttributeProperties : IAttributeProperties
        {
            public AttributeProperties(string name, Type type) { Name = name; Type = type; }
            public string Name { get; }
            public Type Type { get; }
        }
    }
}
