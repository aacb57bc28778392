// Stand-in for the host framework: the host's ACF of a sync domain: schedules the IRT frames of the domain's IO devices.
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.PNFunctions;

namespace HostStandIn
{
    public class AcfSyncDomain : IAcf, IAcfSyncDomain
    {
        public const string AcfName = "AcfSyncDomain";

        /// <summary>ns per byte at 100 Mbit/s, and the bytes each frame adds: header, checksum, preamble and gap.</summary>
        private const long NsPerByte = 80, FrameOverhead = 42 + 4 + 8 + 12;

        private IAcfManager m_Manager;

        public AcfSyncDomain(IAcfInfo info) { Version = info.Version; }

        public string Name => AcfName;
        public DlcVersion Version { get; }
        public void InitAcf(IAcfManager mgr) { m_Manager = mgr; }
        public void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode) { }
        public void PrepareRemove() { }

        /// <summary>The IRT part: one input and one output frame per IO device of the domain, each with the device's address bytes.</summary>
        public SlcAndLautherResults SlcAndLautherResults
        {
            get
            {
                var domain = (CoreObject)m_Manager.ConfigObject.CoreObject;
                long bytes = domain.LinkedFrom("SyncDomain").SelectMany(itf => itf.Descendants())
                    .Where(o => o.TypeNames.Contains("Address")).Sum(a => (long)(a.Get<int>("Length") + 7) / 8 + FrameOverhead);
                return new SlcAndLautherResults { CalculatedPartIrt = bytes * NsPerByte };
            }
        }
    }
}
