// Stand-in for the host framework: marks a class as the ACF of the given name and version.
using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Acf
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class AcfAttribute : Attribute
    {
        public AcfAttribute(string name, int major, int minor, int build, int revision)
        {
            Key = new NameVersion(name, new DlcVersion(major, minor, build, revision));
        }

        public NameVersion Key { get; }
        public string Name => Key.Name;
        public DlcVersion Version => Key.Version;
    }
}
