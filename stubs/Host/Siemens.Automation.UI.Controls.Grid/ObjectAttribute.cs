// Stand-in for the host framework: the content of a grid cell: a property of the row's object, or its property adapter.
using System.Reflection;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ObjectAttribute
    {
        public ObjectAttribute(object referringObject, string memberName)
        {
            ReferringObject = referringObject;
            MemberName = memberName;
        }

        public object ReferringObject { get; }
        public string MemberName { get; }
        public IPropertyAdapter PropertyAdapter { get; set; }

        /// <summary>The adapter's value, else the owner's public property or field of that name.</summary>
        public virtual object Value
        {
            get
            {
                if (PropertyAdapter != null)
                    return PropertyAdapter.PropertyValue;
                if (ReferringObject == null || MemberName == null)
                    return null;
                const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
                PropertyInfo property = ReferringObject.GetType().GetProperty(MemberName, flags);
                if (property != null && property.GetIndexParameters().Length == 0)
                    return property.GetValue(ReferringObject, null);
                return ReferringObject.GetType().GetField(MemberName, flags)?.GetValue(ReferringObject);
            }
        }

        /// <summary>Writes the value through the property adapter, checked by its validator where it offers one.</summary>
        public virtual void WriteAttribute(object value)
        {
            if (PropertyAdapter != null)
            {
                // A value the adapter's validator refuses is not written.
                var validator = (PropertyAdapter as System.IServiceProvider)?.GetService(typeof(IPropertyValidateValue)) as IPropertyValidateValue;
                if (validator == null || validator.ValidateValue(value, null, System.Globalization.CultureInfo.CurrentCulture, new RolloutInfo()))
                    PropertyAdapter.PropertyValue = value;
                return;
            }
            ReferringObject?.GetType().GetProperty(MemberName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(ReferringObject, value, null);
        }
    }
}
