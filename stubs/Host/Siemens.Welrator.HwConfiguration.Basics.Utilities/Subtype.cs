// Stand-in for the host framework: the subtype of a device item and what it tells.
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public class Subtype
    {
        private readonly string m_Subtype;

        private Subtype(string subtype) { m_Subtype = subtype ?? string.Empty; }

        public static Subtype Get(ICoreObject deviceItem) => new Subtype((deviceItem?.GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes)?.Subtype);

        /// <summary>Items described by a GSD file have a subtype that starts with "GSD".</summary>
        public static bool IsGSD(IConfigObject deviceItem) => Get(deviceItem?.CoreObject).m_Subtype.StartsWith("GSD", StringComparison.OrdinalIgnoreCase);

        public bool SystemASiSlaveDigital => m_Subtype.Equals("System.ASi.SlaveDigital", StringComparison.OrdinalIgnoreCase);

        public override string ToString() => m_Subtype;
    }
}
