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

        /// <summary>Reads "Name 1.2.3.4" (or a bare name, version 0.0.0.0); null for an empty text.</summary>
        public static NameVersion CreateFromNameVersionString(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            string[] parts = text.Trim().Split(' ');
            int[] v = new int[4];
            string[] numbers = parts.Length > 1 ? parts[parts.Length - 1].Split('.') : new string[0];
            for (int i = 0; i < 4 && i < numbers.Length; i++)
                int.TryParse(numbers[i], out v[i]);
            string name = parts.Length > 1 ? string.Join(" ", parts, 0, parts.Length - 1) : parts[0];
            return new NameVersion(name, new DlcVersion(v[0], v[1], v[2], v[3]));
        }
    }
}
