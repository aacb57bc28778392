// Stand-in for the host framework: the key of an ACF: a name and a version, equal by value.
using System;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    public sealed class NameVersion : IEquatable<NameVersion>
    {
        public NameVersion(string name, DlcVersion version)
        {
            Name = name;
            Version = version;
        }

        public string Name { get; }
        public DlcVersion Version { get; }

        public bool Equals(NameVersion other) => other != null && Name == other.Name && Version == other.Version;
        public override bool Equals(object obj) => Equals(obj as NameVersion);
        public override int GetHashCode() => (Name ?? "").GetHashCode() ^ Version.GetHashCode();
        public override string ToString() => Name + " " + Version;
    }
}
