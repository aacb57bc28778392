// Stand-in for the host framework: bare provisional copies of core-a's types that the UI types need; the merge drops this file for core-a's own.
using System;

namespace Siemens.Automation.Basics
{
    public class MultiLanguageString
    {
        private readonly string m_Text;
        public MultiLanguageString(string text) { m_Text = text; }
        public MultiLanguageString(string key, Type resourceType) { m_Text = key; }
        public override string ToString() => m_Text;
    }

    public class NameObjectCollection : System.Collections.Specialized.NameObjectCollectionBase
    {
        public object this[string name] { get => BaseGet(name); set => BaseSet(name, value); }
    }
}

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IPropertyAdapter
    {
        object PropertyValue { get; set; }
        bool ReadOnly { get; }
    }

    public interface IPropertyContainer
    {
        IPropertyAdapter this[string name] { get; }
    }

    public interface IErrorInfo
    {
    }

    public enum ErrorState { None = 0, Ok = 0, Warning = 1, Error = 2, FatalError = 6 }
}
