// Stand-in for the host framework: a four-part version; -1 marks a part as unspecified.
using System;

namespace Siemens.Automation.Basics
{
    public struct DlcVersion : IEquatable<DlcVersion>
    {
        public DlcVersion(int major, int minor, int build, int revision)
        {
            Major = major; Minor = minor; Build = build; Revision = revision;
        }

        public int Major { get; }
        public int Minor { get; }
        public int Build { get; }
        public int Revision { get; }

        public bool Equals(DlcVersion other) =>
            Major == other.Major && Minor == other.Minor && Build == other.Build && Revision == other.Revision;
        public override bool Equals(object obj) => obj is DlcVersion other && Equals(other);
        public override int GetHashCode() => ((Major * 397 ^ Minor) * 397 ^ Build) * 397 ^ Revision;
        public static bool operator ==(DlcVersion a, DlcVersion b) => a.Equals(b);
        public static bool operator !=(DlcVersion a, DlcVersion b) => !a.Equals(b);
        public override string ToString() => Major + "." + Minor + "." + Build + "." + Revision;
    }
}
